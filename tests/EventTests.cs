using System.Collections.Generic;
using COMMPOINTLib;
using Xunit;

// Through the stand-in control, as a caller attaches handlers to a CommPoint: the library's event
// provider advises one sink helper per handler and each notice reaches the handler through it.
public class EventTests
{
    private readonly CommPointStandIn standIn = new CommPointStandIn();
    private readonly List<string> received = new List<string>();

    [Fact]
    public void EachNoticeReachesOnlyItsOwnEventsHandlerWithItsValues()
    {
        CommPoint control = standIn;
        control.StackerEmpty += status => received.Add("StackerEmpty " + status);
        control.StautsUpdate += status => received.Add("StautsUpdate " + status);
        control.HopperOn += status => received.Add("HopperOn " + status);
        control.CountEnd += state => received.Add("CountEnd " + state);
        control.DblClick += () => received.Add("DblClick");
        control.Alarm += error => received.Add("Alarm " + error);
        control.LogReadProgress += (totalCount, recvCount, totalSize, recvSize) =>
            received.Add("LogReadProgress " + totalCount + " " + recvCount + " " + totalSize + " " + recvSize);
        control.CompleteMessage += (methodId, errorCode) => received.Add("CompleteMessage " + methodId + " " + errorCode);

        standIn.Raise(events => events.StackerEmpty(1));
        standIn.Raise(events => events.StautsUpdate(2));
        standIn.Raise(events => events.HopperOn(3));
        standIn.Raise(events => events.CountEnd(4));
        standIn.Raise(events => events.DblClick());
        standIn.Raise(events => events.Alarm(5));
        standIn.Raise(events => events.LogReadProgress(10, 3, 4000, 1200));
        // A negative error code checks that signed values pass through the sink unchanged.
        standIn.Raise(events => events.CompleteMessage(68, -1));

        Assert.Equal(new[] { "StackerEmpty 1", "StautsUpdate 2", "HopperOn 3", "CountEnd 4", "DblClick", "Alarm 5",
            "LogReadProgress 10 3 4000 1200", "CompleteMessage 68 -1" }, received);
    }

    [Fact]
    public void RemovingAHandlerStopsOnlyThatOneAndAnUnknownOneChangesNothing()
    {
        CommPoint control = standIn;
        _DCommPointEvents_AlarmEventHandler first = error => received.Add("first " + error);
        control.Alarm += first;
        control.Alarm += error => received.Add("second " + error);

        // This lambda was never attached, so it is a different delegate: the removal finds no sink
        // to drop, and only the next line's removal of first brings SinkCount down to 1.
        control.Alarm -= error => received.Add("never attached");
        control.Alarm -= first;
        standIn.Raise(events => events.Alarm(7));

        Assert.Equal(new[] { "second 7" }, received);
        Assert.Equal(1, standIn.SinkCount);
    }

    [Fact]
    public void TheSameHandlerAttachedTwiceHoldsTwoConnectionsAndOneRemovalDropsOne()
    {
        CommPoint control = standIn;
        _DCommPointEvents_CountEndEventHandler handler = state => received.Add("CountEnd " + state);
        control.CountEnd += handler;
        // Attaching the same delegate twice advises two separate sinks, hence a count of 2. One
        // removal unadvises only one of them, so the notice is still recorded once.
        control.CountEnd += handler;
        Assert.Equal(2, standIn.SinkCount);

        control.CountEnd -= handler;
        standIn.Raise(events => events.CountEnd(1));

        Assert.Equal(new[] { "CountEnd 1" }, received);
        Assert.Equal(1, standIn.SinkCount);
    }

    [Fact]
    public void ReleasingTheControlDropsEveryConnection()
    {
        CommPoint control = standIn;
        control.Alarm += error => received.Add("Alarm " + error);
        control.CompleteMessage += (methodId, errorCode) => received.Add("CompleteMessage");

        standIn.Dispose();
        standIn.Raise(events => events.Alarm(1));
        standIn.Raise(events => events.CompleteMessage(68, 0));

        Assert.Empty(received);
        Assert.Equal(0, standIn.SinkCount);
    }
}
