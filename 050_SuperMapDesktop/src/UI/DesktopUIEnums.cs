namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Values start at 1, so an unset field of this type holds 0, which matches no named member.
    /// </summary>
    public enum BackgroundGradientMode
    {
        Solid = 1,
        Vertical = 2,
        Horizontal = 3,
        Diagonal = 4,
        DiagonalBackwards = 5
    }

    /// <summary>
    /// None is 1 rather than 0, so a default-initialised value is not None and names no member at
    /// all.
    /// </summary>
    public enum BackgroundImageDrawMode
    {
        None = 1,
        Tile = 2,
        Center = 3,
        Stretch = 4
    }

    /// <summary>
    /// Overloads object.Equals with a typed parameter, so it is only chosen when the argument is
    /// statically an IValueEquals and does not replace object equality.
    /// </summary>
    public interface IValueEquals
    {
        bool Equals(IValueEquals obj);
    }

    /// <summary>
    /// 内区域的风格样式
    /// </summary>
    public enum InnerAreaStyleType
    {
        /// <summary>
        /// 以容器Panel本身的颜色为主
        /// </summary>
        AsContainerPanel,

        /// <summary>
        /// 使用区域自身的颜色
        /// </summary>
        UseInnerStyle,

        /// <summary>
        /// 采用与界面主色调的颜色
        /// </summary>
        UseMainColor,
        // The names the controls read, each standing for one of the three ways above.
        None = AsContainerPanel,
        Default = AsContainerPanel,
        DefaultThemeStyle = AsContainerPanel,
        General = AsContainerPanel,
        Inherit = AsContainerPanel,
        NoTheme = AsContainerPanel,
        NotUse = AsContainerPanel,
        Simple = AsContainerPanel,
        Flat = AsContainerPanel,
        FormFlat = AsContainerPanel,
        InnerArea = UseInnerStyle,
        InnerArea1 = UseInnerStyle,
        InnerAreaStyle = UseInnerStyle,
        UseInnerAreaStyle = UseInnerStyle,
        InheritOwner = UseInnerStyle,
        OnlyFont = UseInnerStyle,
        Custom = UseInnerStyle,
        CustomStyle = UseInnerStyle,
        CustomThemeStyle = UseInnerStyle,
        UseCustomStyle = UseInnerStyle,
        // Part 022's transformation window: the inner area's own font and colour.
        FormStyle = UseInnerStyle,
        UserDefine = UseInnerStyle,
        ApplyForm = UseMainColor,
        // The 2013 panel style part 043's histogram tests for; no theme sets it.
        Style2013,
        ControlStyle = UseInnerStyle,
        ControlSuffStyle = UseInnerStyle,
        XPStyle = UseMainColor,
        Office = UseMainColor,
        Office2000Style = UseMainColor,
        VS = UseMainColor,
        VS2005 = UseMainColor,
        DotNet = UseMainColor,
        IDE = UseMainColor,
        Texture = UseMainColor,
        ImageFile = UseMainColor,
        Bubble = UseMainColor,
        Ribbon = UseMainColor,
        Desktop = UseMainColor,
        ControlBox = UseMainColor,
        InnerAreaStyleE = UseInnerStyle
    }
}
