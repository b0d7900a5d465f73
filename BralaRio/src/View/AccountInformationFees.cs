namespace BralaRio.View
{
    /*学费余额*/
    public class AccountInformationFees : AccountInformationDoudou
    {
        public AccountInformationFees()
        {
            Controls.Find("lbl_NameTitle", true)[0].Text = "学费余额";
            this.BackgroundImage = global::BralaRio.Properties.Resources.学费余额;
            this.Name = "AccountInformationFees";
        }
    }
}
