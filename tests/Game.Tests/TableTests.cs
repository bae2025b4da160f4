/*
 * Reads the data tables through their Tem, Lis, Dic and Reset accessors and checks lookups, row
 * counts and the restoring of an edited row. It also checks TimeRecord.OverGap against real
 * elapsed time.
 */
using System.Linq;
using System.Threading;
using Xunit;

// Job 23 (tables) and job 25 (TimeRecord).
public class TableTests
{
    [Fact]
    public void TemFindsAnExactKeyAndNullForAMissingOne()
    {
        Assert.Equal("K-5", GunTemplate.Tem(1001).gunname);
        Assert.Null(GunTemplate.Tem(999));
        Assert.Null(LevelTemplate.Tem(1001, 2));
        Assert.Equal(1000, BestPrizeTemplate.Tem("1003").bestprizemoney);
    }

    [Fact]
    public void LisMatchesWholeKeySegmentsAndDicHoldsEveryRow()
    {
        Assert.Equal(175, LevelTemplate.Lis().Count);
        Assert.Equal(175, LevelTemplate.Dic().Count);
        Assert.Equal("1010", LevelTemplate.Lis(1010).Single().key);
        // Lis(101) is empty although "1010" starts with "101", so keys match whole segments, not
        // prefixes.
        Assert.Empty(LevelTemplate.Lis(101));
        Assert.Equal(4, BestPrizeTemplate.Lis().Count);
    }

    [Fact]
    public void ResetRestoresAnEditedRow()
    {
        LevelTemplate.Tem(1001).bosshp = 1;
        LevelTemplate.Reset();
        Assert.Equal(45, LevelTemplate.Tem(1001).bosshp);
    }

    [Fact]
    public void OverGapPassesOnlyOnceTheGapHasElapsed()
    {
        var record = new TimeRecord();
        // The first call passes at once, and a second call within the 0.05 s gap fails. After
        // sleeping 80 ms the gap has passed and the call passes again.
        Assert.True(record.OverGap(0.05f));
        Assert.False(record.OverGap(0.05f));
        Thread.Sleep(80);
        Assert.True(record.OverGap(0.05f));
    }
}
