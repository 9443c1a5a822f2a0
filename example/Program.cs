using System;
using BelsaZa;

// Where the control is registered, a caller subscribes on `new FPAPICtrl()` the same way; here the
// stand-in plays the control and fires one FeatureCallbackOfHex per hex feature given.
var control = new ControlStandIn();
_IFPAPICtrlEvents_Event events = control.CreateEventProvider();
events.FeatureCallbackOfHex += (featureDataBuf, featureSize, pressTimes, featureNum, gType) =>
    Console.WriteLine($"feature {featureNum}: {featureDataBuf} ({featureSize} bytes)");

for (int i = 0; i < args.Length; i++)
{
    string hex = args[i];
    short featureSize = (short)Convert.FromHexString(hex).Length;
    short featureNum = (short)(i + 1);
    control.Raise(sink => sink.FeatureCallbackOfHex(hex, featureSize, 1, featureNum, 0));
}
