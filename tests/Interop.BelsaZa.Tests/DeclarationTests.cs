/*
 * Checks by reflection that the coclass interface, the call interface and the class line up: the
 * coclass attribute and GUID, then the 40 declared calls compared in the same order by signature
 * and by DispId, then the event interface's source interface and provider.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using BelsaZa;
using Xunit;

public class DeclarationTests
{
    /// <summary>
    /// DeclaredOnly keeps inherited members out and IsSpecialName drops property and event
    /// accessors, so only plain methods are compared; sorting by metadata token gives each type a
    /// fixed order for position-by-position comparison.
    /// </summary>
    static MethodInfo[] Methods(Type type) =>
        type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(m => !m.IsSpecialName)
            .OrderBy(m => m.MetadataToken)
            .ToArray();

    [Fact]
    public void CoClassInterfaceAndClassDeclareTheSameCallsAndEvents()
    {
        Assert.Equal(typeof(FPAPICtrlClass), typeof(FPAPICtrl).GetCustomAttribute<CoClassAttribute>().CoClass);
        Assert.Equal(typeof(IFPAPICtrl).GUID, typeof(FPAPICtrl).GUID);

        var calls = Methods(typeof(IFPAPICtrl));
        var implementations = Methods(typeof(FPAPICtrlClass));
        Assert.Equal(40, calls.Length);
        Assert.Equal(calls.Select(m => m.ToString()), implementations.Select(m => m.ToString()));
        Assert.Equal(Enumerable.Range(1, 40), calls.Select(m => m.GetCustomAttribute<DispIdAttribute>().Value));
        Assert.Equal(Enumerable.Range(1, 40), implementations.Select(m => m.GetCustomAttribute<DispIdAttribute>().Value));

        var events = typeof(_IFPAPICtrlEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        Assert.Equal(typeof(_IFPAPICtrlEvents), events.SourceInterface);
        Assert.Equal("_IFPAPICtrlEvents_EventProvider", events.EventProvider.Name);
    }
}
