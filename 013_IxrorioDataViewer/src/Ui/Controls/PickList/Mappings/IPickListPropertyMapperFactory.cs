/*
 * Generic mapping entry point: the caller names both source and destination types.
 */
namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public interface IPickListPropertyMapperFactory
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }
}
