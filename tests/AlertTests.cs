/*
 * Checks that an Alert keeps the eleven values set on it through a BinaryFormatter round trip in
 * memory.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using AlertMsg;
using Xunit;


public class AlertTests
{
    [Fact]
    public void BinaryFormatter_CopiesEveryField()
    {
        Alert alert = new Alert();
        // Each flag is set to true rather than left at false, so a flag lost in the round trip
        // would come back as false and fail its assertion.
        alert.ClientLoggedOff = true;
        alert.IsNew = true;
        alert.ViewOpenAlerts = true;
        alert.ViewClosedAlerts = true;
        alert.ProductNum = "P-100";
        alert.ProductName = "Feed pump";
        alert.ProductIssue = "Seal leaks";
        alert.UserName = "jdoe";
        alert.AlertCreateDate = "12/13/2026 10:00:00";
        alert.AlertStatus = "Open";
        alert.AlertNum = 7;

        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();
        formatter.Serialize(stream, alert);
        // Serialize leaves the stream at its end; without rewinding, Deserialize would have
        // nothing to read.
        stream.Position = 0;
        Alert copy = (Alert)formatter.Deserialize(stream);

        Assert.True(copy.ClientLoggedOff);
        Assert.True(copy.IsNew);
        Assert.True(copy.ViewOpenAlerts);
        Assert.True(copy.ViewClosedAlerts);
        Assert.Equal("P-100", copy.ProductNum);
        Assert.Equal("Feed pump", copy.ProductName);
        Assert.Equal("Seal leaks", copy.ProductIssue);
        Assert.Equal("jdoe", copy.UserName);
        Assert.Equal("12/13/2026 10:00:00", copy.AlertCreateDate);
        Assert.Equal("Open", copy.AlertStatus);
        Assert.Equal(7, copy.AlertNum);
    }
}
