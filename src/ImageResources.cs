/// <summary>
/// Gives typed access to images in the assembly's ObveLin.Resources resource set. One shared
/// ResourceManager is made on first use. Each getter looks up one key through it, with the culture
/// set by SetCulture, and casts the result to a Bitmap. The getters come mostly in families of
/// four: plain, small, disabled and small disabled versions of one icon. Each call asks the manager
/// again, and only the manager itself is kept between calls.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources
{

    /// <summary>
    /// Created lazily by GetResourceManager and then reused for every lookup.
    /// </summary>
    static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Null until SetCulture is called; a null culture makes the manager use the current thread's
    /// UI culture.
    /// </summary>
    static global::System.Globalization.CultureInfo resourceCulture;

    /// <summary>
    /// Every member is static, and the constructor creates no state.
    /// </summary>
    internal ImageResources()
    {
    }

    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        // The manager is made on the first request, and later calls return the same instance.
        if ((object.ReferenceEquals(resourceMan, null)))
        {
            // Resources are found by base name in the assembly holding this class, and in its
            // satellite assemblies for other cultures.
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObveLin.Resources", typeof(ImageResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    /// <summary>
    /// Affects every later getter call; bitmaps already returned are not changed.
    /// </summary>
    internal static void SetCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }

    /// <summary>
    /// The key here comes from StringTable.ahf rather than from a literal, but the lookup otherwise
    /// works as in the other getters.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap01()
    {
        object obj = GetResourceManager().GetObject(StringTable.ahf(-1074121789), resourceCulture);
        // A key missing from the resources makes GetObject return null, and the cast passes null
        // on; a resource of another type throws InvalidCastException.
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Images 02 and 03 are the hover and disabled looks of an unchecked check box.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap02()
    {
        object obj = GetResourceManager().GetObject("checkbox_uncheckedhover", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap03()
    {
        object obj = GetResourceManager().GetObject("checkbox_uncheckeddisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// From here the families run in a fixed order: plain, Small, Disabled, SmallDisabled. Numbers
    /// 04 to 07 are the add icon.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap04()
    {
        object obj = GetResourceManager().GetObject("IconAdd", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap05()
    {
        object obj = GetResourceManager().GetObject("IconAddSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap06()
    {
        object obj = GetResourceManager().GetObject("IconAddDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap07()
    {
        object obj = GetResourceManager().GetObject("IconAddSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Numbers 08 to 11 are the download icon family.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap08()
    {
        object obj = GetResourceManager().GetObject("IconDownload", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap09()
    {
        object obj = GetResourceManager().GetObject("IconDownloadSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap10()
    {
        object obj = GetResourceManager().GetObject("IconDownloadDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap11()
    {
        object obj = GetResourceManager().GetObject("IconDownloadSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Numbers 12 to 15 are the loader icon family.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap12()
    {
        object obj = GetResourceManager().GetObject("IconLoader", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap13()
    {
        object obj = GetResourceManager().GetObject("IconLoaderSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap14()
    {
        object obj = GetResourceManager().GetObject("IconLoaderDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap15()
    {
        object obj = GetResourceManager().GetObject("IconLoaderSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Numbers 16 to 19 are the select-all family.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap16()
    {
        object obj = GetResourceManager().GetObject("IconSelectAll", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap17()
    {
        object obj = GetResourceManager().GetObject("IconSelectAllSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap18()
    {
        object obj = GetResourceManager().GetObject("IconSelectAllDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap19()
    {
        object obj = GetResourceManager().GetObject("IconSelectAllSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Numbers 20 to 23 are the select-none family.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap20()
    {
        object obj = GetResourceManager().GetObject("IconSelectNone", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap21()
    {
        object obj = GetResourceManager().GetObject("IconSelectNoneSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap22()
    {
        object obj = GetResourceManager().GetObject("IconSelectNoneDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap23()
    {
        object obj = GetResourceManager().GetObject("IconSelectNoneSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Numbers 24 to 27 are the select-selected family.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap24()
    {
        object obj = GetResourceManager().GetObject("IconSelectSelected", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap25()
    {
        object obj = GetResourceManager().GetObject("IconSelectSelectedSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap26()
    {
        object obj = GetResourceManager().GetObject("IconSelectSelectedDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap27()
    {
        object obj = GetResourceManager().GetObject("IconSelectSelectedSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// A single image with no small or disabled variants, like 33 and 34.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap28()
    {
        object obj = GetResourceManager().GetObject("IconPlayAnimation", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Numbers 29 to 32 are the remove icon in the same four variants.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap29()
    {
        object obj = GetResourceManager().GetObject("IconRemove", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap30()
    {
        object obj = GetResourceManager().GetObject("IconRemoveSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap31()
    {
        object obj = GetResourceManager().GetObject("IconRemoveDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap32()
    {
        object obj = GetResourceManager().GetObject("IconRemoveSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap33()
    {
        object obj = GetResourceManager().GetObject("IconPauseThread", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap34()
    {
        object obj = GetResourceManager().GetObject("IconFastForward", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// Numbers 35 to 38 are the go icon family.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap35()
    {
        object obj = GetResourceManager().GetObject("IconGo", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap36()
    {
        object obj = GetResourceManager().GetObject("IconGoSmall", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap37()
    {
        object obj = GetResourceManager().GetObject("IconGoDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap GetBitmap38()
    {
        object obj = GetResourceManager().GetObject("IconGoSmallDisabled", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    /// The names must match the keys in ObveLin.Resources exactly. Lookups are by
    /// string, so a rename is only caught at run time.
    /// </summary>
    internal static global::System.Drawing.Bitmap GetBitmap39()
    {
        object obj = GetResourceManager().GetObject("IconMagnet", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
}
