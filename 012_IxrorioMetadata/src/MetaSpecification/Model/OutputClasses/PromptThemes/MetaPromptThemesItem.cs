namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    /// <summary>
    /// One installed prompt theme: the output it belongs to (ParentId), its prompt fields and its
    /// site strings. Ids are Guid strings.
    /// </summary>
    public class MetaPromptThemesItem
    {
        public string Id { get; set; }
        public string ParentId { get; set; }
        public string Name { get; set; }
        public BasedOnModeType? BasedOnModeType { get; set; }
        public MetaPromptField[] Fields { get; set; }
        public MetaPromptThemesItemSiteString[] SiteString { get; set; }
    }

    /// <summary>
    /// One site string of a prompt theme: the name of a property.
    /// </summary>
    public class MetaPromptThemesItemSiteString
    {
        public string Name { get; set; }
    }
}
