/*
 * Query marker with no fields; its type alone identifies the custom facility request.
 */
namespace Ixrorio.Contracts.Query.CustomModuleManagement
{ 
    public class GetCustomFacilityQuery
    {

    }
}
