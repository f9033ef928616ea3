namespace Meldemex.Core.Specialized
{
    /// <summary>
    /// Freezes and returns the frozen form, for callers that only know the mutable type.
    /// </summary>
    public interface IFreezer<out T> where T : IFreezable
    {
        /// <summary>
        /// This method should not do anything other than return T.Freeze() 
        /// because the goal of this method is to allow an object that does not know
        /// about 
        /// </summary>
        /// <returns></returns>
        T FreezeInstance();
    }
}
