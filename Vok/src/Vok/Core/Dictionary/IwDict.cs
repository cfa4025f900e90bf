namespace Vok.Core.Dictionary
{
    /// <summary>
    /// Dictionary window, as cForms hands it out (WDict2). No caller uses a member of it yet.
    /// </summary>
    public interface IwDict
    {
    }
}
