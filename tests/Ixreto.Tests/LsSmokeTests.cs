using Xunit;

public class LsSmokeTests
{
    [Fact]
    public void StartsWithASetFromTheCommandLine()
    {
        var form = LsApp.Start(null, LsApp.MakeSet());
        Assert.Equal(2, Ui.Field<System.Windows.Forms.ListView>(form, "videosList_").Items.Count);
        LsApp.Close(form);
    }
}
