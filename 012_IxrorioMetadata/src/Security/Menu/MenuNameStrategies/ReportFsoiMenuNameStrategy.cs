/*
 * Passes the supplied name through unchanged for levels ending in _Fsoi, except
 * Reports_ROW_Fso_Fsoi, which RowFsoFsoiReportMenuNameStrategy formats instead.
 */
namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class ReportFsoiMenuNameStrategy : IMenuNameStrategy
    {
        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return (menuNodeLevel.ToString()).EndsWith("_Fsoi")
                   && !(menuNodeLevel == MenuNodeLevel.Reports_ROW_Fso_Fsoi);
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            return nameToLocalize;
        }
    }
}
