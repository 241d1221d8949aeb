/*
 * Pins down the behaviour of ExtensionWrapperHelpers and related helper types. It covers sorting
 * comma-separated capability lists, reading native TStringEx strings, packing an IPAddress into a
 * uint and finding custom parameters and trace lines in lists. It also covers how
 * ExtensionWrapperResult accumulates its details.
 */
using System;
using System.Collections.Generic;
using System.Net;
using ExtensionWrapper;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
using Xunit;

public unsafe class HelpersTests
{
    [Fact]
    public void SortsCapsAndResolutions()
    {
        // Empty entries are dropped and the rest are ordered alphabetically.
        Assert.Equal("H264,JPEG,MPEG4", ExtensionWrapperHelpers.SortCapsList("MPEG4,,H264,JPEG"));
        // Entries that parse as WxH come first, largest width first, with height breaking ties
        // (1920x1200 before 1920x1080). Entries that do not parse, CIF and 800x, follow in their
        // input order.
        Assert.Equal("1920x1200,1920x1080,1280x720,640x480,CIF,800x",
            ExtensionWrapperHelpers.SortResolutionCapsList("640x480,CIF,1920x1080,800x,1280x720,1920x1200"));
        Assert.Equal("", ExtensionWrapperHelpers.SortResolutionCapsList(""));
    }

    [Fact]
    public void ConvertsNativeStringsAndAddresses()
    {
        // The span covers seven chars at the start of the zeroed struct, and Axis fills four of
        // them. sizeClient stays zero in this case.
        TStringEx shortString = new TStringEx();
        "Axis".AsSpan().CopyTo(new Span<char>(&shortString, 7));
        Assert.Equal("Axis", ExtensionWrapperHelpers.ConvertNativeStringToManaged(&shortString));

        fixed (char* text = "A string too long for the TStringEx itself")
        {
            // Here a pointer to the text is stored in the struct's first field and sizeClient is
            // set to 47. The converter is expected to follow that pointer instead of reading
            // inline chars.
            TStringEx longString = new TStringEx();
            *(char**)&longString = text;
            longString.sizeClient = 47;
            Assert.Equal("A string too long for the TStringEx itself", ExtensionWrapperHelpers.ConvertNativeStringToManaged(&longString));
        }

        Assert.Equal(0xC0A80102u, ExtensionWrapperHelpers.ConvertManagedIPToNative(IPAddress.Parse("192.168.1.2")));
    }

    [Fact]
    public void CustomParamsAreFoundInLists()
    {
        List<ParamValuePair> pairs = new List<ParamValuePair>
        {
            new CustomParamValuePair(CustomParamValuePair.ImageRotation, 90.5),
            new CustomParamValuePair(CustomParamValuePair.SupportedImageRotation, 180),
            new CustomParamValuePair(CustomParamValuePair.PeopleCountingSupported, true),
            new CustomParamValuePair(CustomParamValuePair.ImageRotationSupported, "Yes")
        };

        // Every custom pair reports ParameterType.Custom, whatever value type it was built with.
        Assert.All(pairs, pair => Assert.Equal(ParameterType.Custom, pair.ParamEnum));
        // Values come back as strings: 90.5 as 90.5, 180 as 180, and true as True.
        Assert.Equal("90.5", pairs.Find(new CustomParamFinder(CustomParamValuePair.ImageRotation).Find).Value);
        Assert.Equal("180", pairs.Find(new CustomParamFinder(CustomParamValuePair.SupportedImageRotation).Find).Value);
        Assert.Equal("True", pairs.Find(new CustomParamFinder(CustomParamValuePair.PeopleCountingSupported).Find).Value);
        Assert.Equal("Yes", pairs.Find(new CustomParamFinder(CustomParamValuePair.ImageRotationSupported).Find).Value);
        // List.Find returns null when no element satisfies the finder.
        Assert.Null(pairs.Find(new CustomParamFinder("Missing").Find));

        List<string> traces = new List<string> { "connect ok", "set ImageRotation=90", "done" };
        // StringFinder matches a line that contains the word, not only a line equal to it.
        Assert.Equal("set ImageRotation=90", traces.Find(new StringFinder("ImageRotation").Find));
        Assert.Null(traces.Find(new StringFinder("fatal").Find));
    }

    [Fact]
    public void ResultKeepsItsDetails()
    {
        ExtensionWrapperResult result = new ExtensionWrapperResult(false, "first");
        result.Append("second");
        result.AppendLine(" third");

        Assert.False(result.Succeeded);
        // The constructor's text ends in a line break, Append adds none, and AppendLine adds one.
        Assert.Equal("first" + Environment.NewLine + "second third" + Environment.NewLine, result.GetDetails());
    }
}
