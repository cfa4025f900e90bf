using Vok.Core;
using Vok.Core.Access;
using Vok.Core.User;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class AccessLevelTests
  {
    /// <summary>
    /// The user level as the frame sets it: the level the user chose, limited to what the demo
    /// allows (cUser.AllowedUserLevel), handed to cShow.SetLevel with the demo's access. The
    /// beginner level hides the options and colours that cShow ties to level 3; the expert level
    /// shows them again.
    /// </summary>
    [Fact]
    public void BeginnerLevelHidesLevel3SettingsAndExpertLevelShowsThemAgain()
    {
      var oShow = new cShow(gM.mAccess, gM.mUrlConfig);

      oShow.SetLevel(gM.mAccess, cUser.AllowedUserLevel(cShow.nLevel.L1), gM.mUrlConfig);
      Assert.False(oShow.Options);
      Assert.False(oShow.Colors);

      oShow.SetLevel(gM.mAccess, cUser.AllowedUserLevel(cShow.nLevel.L3), gM.mUrlConfig);
      Assert.True(oShow.Options);
      Assert.True(oShow.Colors);
    }
  }
}
