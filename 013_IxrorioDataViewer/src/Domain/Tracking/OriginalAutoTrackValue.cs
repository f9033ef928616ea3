/*
 * Dynamic read-only view of a tracked model's original values. Reading original.Price calls
 * GetOriginalValue("Price") on the wrapped model.
 */
namespace Ixrorio.DataViewer.Domain.Tracking
{
    using System.ComponentModel;
    using System.Dynamic;

    using Meldemex.Core.ProxyGeneration;

    public class OriginalAutoTrackValue : DynamicObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        private readonly IAutoTrackDirtyData _model;

        public OriginalAutoTrackValue(IAutoTrackDirtyData model)
        {
            _model = model;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var propertyName = binder.Name;
            result = _model.GetOriginalValue(propertyName);
            // Always reports success, so any member name resolves without a binder error and
            // yields whatever the model returns.
            return true;
        }
    }
}
