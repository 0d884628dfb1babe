namespace AutomaticCashManager.Client.Glory
{
    /// <summary>
    /// Element type of the TemplateVersions arrays of the RomVer types. Nothing reads its members.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.glory.co.jp/bruebox.xsd")]
    public class TemplateVersionType
    {
    }
}
