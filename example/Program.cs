using System;
using COMMPOINTLib;

// On Windows, with the control registered, the caller writes: CommPoint control = new CommPoint();
// Here the stand-in in stubs/ plays the control.
CommPointStandIn standIn = new CommPointStandIn();
CommPoint control = standIn;
control.CountEnd += state => Console.WriteLine("CountEnd: state " + state);
control.Alarm += error => Console.WriteLine("Alarm: error " + error);
control.LogReadProgress += (totalCount, recvCount, totalSize, recvSize) =>
    Console.WriteLine("LogReadProgress: " + recvCount + " of " + totalCount + " records, " + recvSize + " of " + totalSize + " bytes");
control.CompleteMessage += (methodId, errorCode) => Console.WriteLine("CompleteMessage: method " + methodId + ", error " + errorCode);

string port = args.Length > 0 ? args[0] : "COM1";
int machineState = 0;
int handle = control.OpenDevice(port, ref machineState);
Console.WriteLine("OpenDevice(" + port + "): handle " + handle);
control.StartCount(handle, ref machineState);

// The control's part: it fires these notices as the machine counts and reads its log.
standIn.Raise(events => events.CountEnd(1));
standIn.Raise(events => events.Alarm(12));
standIn.Raise(events => events.LogReadProgress(10, 3, 4000, 1200));
standIn.Raise(events => events.CompleteMessage(68, 0));

control.CloseDevice(handle, ref machineState);
standIn.Dispose();
standIn.Raise(events => events.Alarm(13));
Console.WriteLine("Control released: " + standIn.SinkCount + " connections left, the last notice reached nobody");
