using Vok.Core;
using Vok.Core.Training;
using Xunit;

namespace Vok.Tests
{
  public class GuiTrainTests
  {
    /// <summary>
    /// The exam result shows a school grade for the exam mark: 95 and above the best grade, 45
    /// and below the worst, the marks in between spread over the inner grades, best first.
    /// </summary>
    [Fact]
    public void ExamMarkMapsToGradeFromBestToWorst()
    {
      var oUI = new cUI();

      Assert.Equal("1", new uExamResult.cShowArgs(null, null, 95, null).MarkCaption(oUI));
      Assert.Equal("6", new uExamResult.cShowArgs(null, null, 45, null).MarkCaption(oUI));
      // 19 grades, mark 70: floor(17 * 25 / 50) = 8, index 17 - 8 = 9, the tenth grade "3-".
      Assert.Equal("3-", new uExamResult.cShowArgs(null, null, 70, null).MarkCaption(oUI));
      // Just inside the ends the inner grades are used, never the first or last one.
      Assert.Equal("1-", new uExamResult.cShowArgs(null, null, 94, null).MarkCaption(oUI));
      Assert.Equal("5-", new uExamResult.cShowArgs(null, null, 46, null).MarkCaption(oUI));
    }
  }
}
