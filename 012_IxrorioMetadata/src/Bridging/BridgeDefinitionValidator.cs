namespace Ixrorio.Metadata.Bridging
{
    /// <summary>
    /// The models IBridgeDefinitionValidator validates: a bridge definition of this system
    /// (Model) and one from outside it (ExternalModel).
    /// </summary>
    public class BridgeDefinitionValidator
    {
        public class Model
        {
        }

        public class ExternalModel
        {
        }
    }
}
