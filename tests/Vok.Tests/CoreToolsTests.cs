using Vok.Core.Online.Wiki;
using Xunit;

namespace Vok.Tests
{
  public class CoreToolsTests
  {
    // Wiki upload names a vocabulary file's page from target group, folder and file base; wiki
    // download reads the page name back into folder and file base. '#' in a file base stands for
    // the target group separator '*' of the page name, both ways.
    [Fact]
    public void WikiPageNameOfFileReadsBackToSameFolderAndFileBase()
    {
      var oNames = new cWikiPageNames("en", "Basics", "Verbs#Fr");
      Assert.Equal("EN:Basics:Verbs*Fr", oNames.PageNameVF);
      Assert.Equal("EN:Index", oNames.PageNameIndex2);
      Assert.Equal("EN:Basics:Index", oNames.PageNameIndex3);

      var oRead = new cWikiPageNames(oNames.PageNameVF);
      Assert.Equal("Basics", oRead.VFFolder);
      Assert.Equal("Verbs#Fr", oRead.VFFileBase);
      Assert.Equal(oNames.PageNameVF, oRead.PageNameVF);
    }
  }
}
