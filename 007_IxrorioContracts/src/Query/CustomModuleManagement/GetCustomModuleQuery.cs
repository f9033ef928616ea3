/*
 * Query marker with no fields; its type alone identifies the custom module request.
 */
namespace Ixrorio.Contracts.Query.CustomModuleManagement
{
    public class GetCustomModuleQuery
    {

    }
}
