/*
 * Holds the outcome of the transfer confirmation: PrepareShow resets it to None, OK2 or Cancel2
 * set it, and Result reads it. uAccount.AccountTransfer aborts when its confirmation step returns
 * Cancel.
 */
namespace Vok.Core.User
{
public class uAccountConfirm
{
    private cSession        mSession; // lesen
    private cUI             mUI;      // lesen
    internal cOS.DialogResult meResult;
    
    public uAccountConfirm(cSession vSession)
    {
        mSession = vSession;
        mUI      = mSession.mUI;
    } //New
    
    
    public void New2()
    {
    } //New2
    
    
    public class cShowArgs
    {
        /// <summary>
        /// The differences gathered in AccountTransfer's first pass.
        /// </summary>
        public cAccountDiff AccountDiff
            {get; private set;}

        internal cShowArgs(cAccountDiff vAccountDiff)
        {
            AccountDiff = vAccountDiff;
        } //New
    }
    
    
    public void PrepareShow(cShowArgs vArgs)
    {
        meResult = cOS.DialogResult.None;
    } //PrepareShow
    
    
    public cOS.DialogResult Result
        {get {return meResult;}}
    
    
    public void Cancel2()
    {
        meResult = cOS.DialogResult.Cancel;
    } //Cancel2
    
    
    public void OK2()
    {
        meResult = cOS.DialogResult.OK;
    } //OK2
}
}
