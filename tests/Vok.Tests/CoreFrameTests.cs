using Vok.Core.Frame;
using Xunit;

namespace Vok.Tests
{
  public class CoreFrameTests
  {
    /// <summary>
    /// The frame opens the files named on the command line one after the other: the arguments
    /// come in order, and past the last one, or with none given, nothing more is offered.
    /// </summary>
    [Fact]
    public void CommandLineArgumentsAreOfferedInOrderUntilExhausted()
    {
      var oNotify = new cNotify(new[] { "a.vt6", "b.vt6" });

      Assert.True(oNotify.HasMoreCommandLineArgs);
      Assert.Equal("a.vt6", oNotify.PeekNextCommandLineArg);
      oNotify.MoveToNextCommandLineArg();
      Assert.Equal("b.vt6", oNotify.PeekNextCommandLineArg);
      oNotify.MoveToNextCommandLineArg();
      Assert.False(oNotify.HasMoreCommandLineArgs);
      Assert.Equal("", oNotify.PeekNextCommandLineArg);

      var oNone = new cNotify(null);
      Assert.False(oNone.HasMoreCommandLineArgs);
      Assert.Equal("", oNone.PeekNextCommandLineArg);
    }
  }
}
