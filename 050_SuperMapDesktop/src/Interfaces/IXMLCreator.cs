namespace SuperMap.Desktop
{
    /// <summary>
    /// Creates the child elements of an XML interface element (ribbon items, menu items, dock bars)
    /// by their command type, with the default values that its creator gives new elements.
    /// </summary>
    internal interface IXMLCreator
    {
        IDefaultValueCreator DefaultValueCreator { get; set; }

        XMLCommandBase CreateElement(XMLCommandType commandType);
    }
}
