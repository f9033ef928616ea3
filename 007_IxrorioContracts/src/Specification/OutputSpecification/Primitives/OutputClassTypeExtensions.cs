namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public static class OutputClassTypeExtensions
    {
        public static bool IsMiniGridType(this OutputClassType type)
        {
            return type != OutputClassType.None && (OutputClassType.MiniGridTypes & type) == type;
        }

        /// <summary>
        /// Grid is 0, so it is tested by equality; a sortable (columnar) output is a grid as well.
        /// </summary>
        public static bool IsGrid(this ThemeOutput themeOutput)
        {
            return themeOutput == ThemeOutput.Grid || (themeOutput & ThemeOutput.Columnar) != 0;
        }
    }
}
