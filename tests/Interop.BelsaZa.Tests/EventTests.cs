using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BelsaZa;
using Xunit;

public class EventTests
{
    readonly ControlStandIn control = new ControlStandIn();
    readonly _IFPAPICtrlEvents_Event events;
    /// <summary>
    /// Handler output in call order; the assertions compare it entry by entry.
    /// </summary>
    readonly List<string> received = new List<string>();

    public EventTests()
    {
        events = control.CreateEventProvider();
    }

    /// <summary>
    /// Raises each of the eleven events once, in the order that the expected list in the first test
    /// follows; ref arguments need variables, hence the locals.
    /// </summary>
    void RaiseAll()
    {
        // The first bytes 1, 2, 3 and 11 differ, so each expected line shows which buffer reached
        // which handler.
        byte image = 1, feature = 2, template = 3, error = 11, comboBuf = 0;
        int combo = 0;
        control.Raise(s => s.FingerPrintState(ref image, 1, 2, 3, 4));
        control.Raise(s => s.FeatureCallback(ref feature, 1, 2, 3, 4));
        control.Raise(s => s.TemplateCallback(ref template, 1, 2, 3, 4));
        control.Raise(s => s.FingerPrintStateOfBae64("img64", 5, 1, 2, 3, 4));
        control.Raise(s => s.FeatureCallbackOfBae64("feature64", 1, 2, 3, 4));
        control.Raise(s => s.TemplateCallbackOfBae64("template64", 1, 2, 3, 4));
        control.Raise(s => s.TemplateComboCallBack(ref comboBuf, ref combo, 1, 2, 3, 4));
        control.Raise(s => s.FingerPrintStateOfHex("imgHex", 6, 1, 2, 3, 4));
        control.Raise(s => s.FeatureCallbackOfHex("featureHex", 1, 2, 3, 4));
        control.Raise(s => s.TemplateCallbackOfHex("templateHex", 1, 2, 3, 4));
        control.Raise(s => s.OnImageError(ref error, 7));
    }

    void SubscribeAll()
    {
        events.FingerPrintState += (ref byte a, short b, short c, short d, short e) => received.Add($"FingerPrintState {a} {b} {c} {d} {e}");
        events.FeatureCallback += (ref byte a, short b, short c, short d, short e) => received.Add($"FeatureCallback {a} {b} {c} {d} {e}");
        events.TemplateCallback += (ref byte a, short b, short c, short d, short e) => received.Add($"TemplateCallback {a} {b} {c} {d} {e}");
        events.FingerPrintStateOfBae64 += (a, b, c, d, e, f) => received.Add($"FingerPrintStateOfBae64 {a} {b} {c} {d} {e} {f}");
        events.FeatureCallbackOfBae64 += (a, b, c, d, e) => received.Add($"FeatureCallbackOfBae64 {a} {b} {c} {d} {e}");
        events.TemplateCallbackOfBae64 += (a, b, c, d, e) => received.Add($"TemplateCallbackOfBae64 {a} {b} {c} {d} {e}");
        // Out parameters must be assigned before the handler returns; only the inputs c to f are
        // recorded.
        events.TemplateComboCallBack += (out byte a, out int b, short c, short d, short e, short f) => { a = 0; b = 0; received.Add($"TemplateComboCallBack {c} {d} {e} {f}"); };
        events.FingerPrintStateOfHex += (a, b, c, d, e, f) => received.Add($"FingerPrintStateOfHex {a} {b} {c} {d} {e} {f}");
        events.FeatureCallbackOfHex += (a, b, c, d, e) => received.Add($"FeatureCallbackOfHex {a} {b} {c} {d} {e}");
        events.TemplateCallbackOfHex += (a, b, c, d, e) => received.Add($"TemplateCallbackOfHex {a} {b} {c} {d} {e}");
        events.OnImageError += (ref byte a, uint b) => received.Add($"OnImageError {a} {b}");
    }

    [Fact]
    public void EachHandlerReceivesItsOwnEventOnce()
    {
        SubscribeAll();
        RaiseAll();
        // Eleven lines, one per event, each with the raised values: a handler called for another
        // event, or called twice, would change this list.
        Assert.Equal(new[]
        {
            "FingerPrintState 1 1 2 3 4",
            "FeatureCallback 2 1 2 3 4",
            "TemplateCallback 3 1 2 3 4",
            "FingerPrintStateOfBae64 img64 5 1 2 3 4",
            "FeatureCallbackOfBae64 feature64 1 2 3 4",
            "TemplateCallbackOfBae64 template64 1 2 3 4",
            "TemplateComboCallBack 1 2 3 4",
            "FingerPrintStateOfHex imgHex 6 1 2 3 4",
            "FeatureCallbackOfHex featureHex 1 2 3 4",
            "TemplateCallbackOfHex templateHex 1 2 3 4",
            "OnImageError 11 7",
        }, received);
    }

    [Fact]
    public void DataPassedByReferenceReachesHandlerAndRaiser()
    {
        byte[] seen = null;
        // Reads size bytes starting at buf; with feature.Length 4 the span covers 0x10 to 0x40, so
        // the assert passes only if buf still refers to feature[0] inside the handler.
        events.FeatureCallback += (ref byte buf, short size, short c, short d, short e) =>
            seen = MemoryMarshal.CreateReadOnlySpan(ref buf, size).ToArray();
        events.TemplateComboCallBack += (out byte buf, out int combo, short c, short d, short e, short f) => { buf = 0x5A; combo = 3; };

        byte[] feature = { 0x10, 0x20, 0x30, 0x40 };
        control.Raise(s => s.FeatureCallback(ref feature[0], (short)feature.Length, 1, 1, 0));
        Assert.Equal(feature, seen);

        byte comboBuf = 0;
        int comboCount = 0;
        // comboBuf and comboCount go in as 0 and must come back as 0x5A and 3, the values the
        // handler wrote to its out parameters.
        control.Raise(s => s.TemplateComboCallBack(ref comboBuf, ref comboCount, 1, 1, 1, 0));
        Assert.Equal(0x5A, comboBuf);
        Assert.Equal(3, comboCount);
    }

    [Fact]
    public void UnsubscribeDetachesOneSinkOfThatHandler()
    {
        _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler first = (a, b, c, d, e) => received.Add("first");
        _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler other = (a, b, c, d, e) => received.Add("other");
        _IFPAPICtrlEvents_FeatureCallbackOfHexEventHandler neverAdded = (a, b, c, d, e) => received.Add("never");
        events.FeatureCallbackOfHex -= first; // before any add: nothing to remove
        // Adding first twice gives it two subscriptions, and other then adds a third.
        events.FeatureCallbackOfHex += first;
        events.FeatureCallbackOfHex += first;
        events.FeatureCallbackOfHex += other;

        events.FeatureCallbackOfHex -= first;
        control.Raise(s => s.FeatureCallbackOfHex("AB", 1, 1, 1, 0));
        Assert.Equal(new[] { "first", "other" }, received);

        received.Clear();
        // Removing a handler that was never added leaves every subscription in place, so the
        // second raise yields the same two entries.
        events.FeatureCallbackOfHex -= neverAdded;
        control.Raise(s => s.FeatureCallbackOfHex("AB", 1, 1, 1, 0));
        Assert.Equal(new[] { "first", "other" }, received);
        // The last -= of all ends in Marshal.ReleaseComObject, which only COM serves, so the
        // remaining handlers stay subscribed.
    }

    [Fact]
    public void DisposeUnadvisesEverySink()
    {
        SubscribeAll();
        // Dispose releases the connection point with Marshal.ReleaseComObject, which throws here
        // where there is no COM; the sinks are unadvised before that call.
        Assert.Throws<PlatformNotSupportedException>(() => ((IDisposable)events).Dispose());
        // With all sinks gone, eleven raises reach no handler and received stays empty.
        RaiseAll();
        Assert.Empty(received);
    }
}
