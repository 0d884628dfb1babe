/*
 * Checks the result and request models on their own, with no device: how cash-in results split
 * notes from coins and merge keys that differ only by floating-point error, how a cash-out request
 * totals its lines, and how the content response sums its four dictionaries.
 */
namespace AutomaticCashManager.Tests;

public class ModelTests
{
    [Fact]
    public void AddCashIn_SplitsNotesAboveTwoFromCoins_AndMergesRoundedKeys()
    {
        var stop = new StopCashinResult();
        var collect = new CollectResult();
        // Notes are amounts above 2, so 2.0 counts as a coin: notes 5 x 3 + 2.01 = 17.01, coins 2
        // x 4 + 0.3 x 3 = 8.9, and 0.1 + 0.2 merges with 0.3, leaving four keys.
        foreach (var (denomination, quantity) in new[] { (5.0, 3), (2.0, 4), (0.1 + 0.2, 1), (0.3, 2), (2.01, 1) })
        {
            stop.AddCashIn(denomination, quantity);
            collect.AddCashIn(denomination, quantity);
        }

        foreach (StopCashinResult r in new[] { stop, collect })
        {
            Assert.Equal(17.01, r.TotalNote);
            Assert.Equal(8.9, r.TotalCoin);
            Assert.Equal(25.91, r.TotalCashIn);
            Assert.Equal(3, r.CashIn[0.3]);
            Assert.Equal(4, r.CashIn.Count);
        }
    }

    [Fact]
    public void CashOutRequest_TotalAmount_AddsRoundedLines_AndMergesDenominations()
    {
        var request = new CashOutRequest(100);
        request.AddCashOut(5, 2);
        request.AddCashOut(0.1 + 0.2, 3);
        request.AddCashOut(0.3, 1);

        // Once lines are added, TotalAmount is their sum, 5 x 2 + 0.3 x 4 = 11.2, and not the 100
        // given to the constructor.
        Assert.Equal(11.2, request.TotalAmount);
        Assert.Equal(4, request.CashOut[0.3]);
    }

    [Fact]
    public void TotalContentResponse_SumsPayableAndBank_AndIsZeroAfterAnException()
    {
        var content = new TotalContentResponse();
        content.NotePayable.Add(10, 3);
        content.NoteBank.Add(50, 1);
        content.CoinPayable.Add(0.2f, 3);
        content.CoinBank.Add(2, 2);

        // Payable is 10 x 3 + 0.2 x 3 = 30.6 and bank 50 + 2 x 2 = 54; two-digit precision absorbs
        // the float key 0.2f.
        Assert.Equal(30.6, content.TotalPayable, 2);
        Assert.Equal(54, content.TotalBank, 2);
        Assert.Equal(80, content.TotalNote, 2);
        Assert.Equal(4.6, content.TotalCoin, 2);
        Assert.Equal(84.6, content.TotalContent, 2);

        var failed = new TotalContentResponse(new Exception("no answer"));
        Assert.False(failed.Result);
        Assert.Equal(0, failed.TotalContent);
        Assert.Equal(0, failed.TotalNote);
        Assert.Equal(0, failed.TotalCoin);
    }
}
