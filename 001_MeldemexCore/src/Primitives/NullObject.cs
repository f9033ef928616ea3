namespace Meldemex.Core.Primitives
{
    /// <summary>
    /// Non-null marker that stands in for null where a typed null can't be expressed.
    /// </summary>
    public class NullObject
    {
        /// <summary>
        /// useful when you need using FastDynamicInvokeHelper.CompiledMethodInvoke()
        /// when you need to pass null value as arg that gets casted to a specific type
        /// since you can't use default(someType) null expression cannot be converted to
        /// </summary>
        private NullObject()
        {
        }

        public static readonly NullObject Value = new NullObject();
    }
}
