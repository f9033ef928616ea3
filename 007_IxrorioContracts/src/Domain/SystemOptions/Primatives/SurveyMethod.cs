namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    /// <summary>
    /// Any is 0 and is the default value.
    /// </summary>
    public enum SurveyMethod
    {
        /// <summary>
        /// 0: Master selected by the matrix checkbox, details are the master's parents. Details are survey run ON.
        /// </summary>
        Any = 0,       
        
        /// <summary>
        /// 1: Master selected by the matrix checkbox, Details are children under the master.
        /// </summary>
        All = 1         
    }
}
