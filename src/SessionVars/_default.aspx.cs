/*
 * Web page that points the target element at one of two pages through a SessionVariables object
 * kept in session state. Page_Load fetches that object and subscribes ChangeBodyContent, so the
 * button handlers, which run after load, only assign Target and the event copies it into src.
 * btnGet copies it directly.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace SessionVars
{
    public class _default : System.Web.UI.Page
    {
        protected HtmlGenericControl target;
        protected Button btn1;
        protected Button btn2;
        protected Button btnGet;
        protected HyperLink HyperLink1;

        SessionVariables mySession;

        void Page_Load(Object sender, EventArgs e)
        {
            // Session must already hold a SessionVariables under this key; otherwise the cast
            // yields null and the next line throws.
            mySession = (SessionVariables)Session["sessionvars"];
            mySession.TargetChanged += new EventHandler(ChangeBodyContent);
            this.Unload += new EventHandler(this.Page_Unload);
        }

        void Page_Unload(Object sender, EventArgs e)
        {
            // Delegates compare by method and instance, so this removes the handler added on load
            // and stops the session object, which outlives the request, from calling this page.
            mySession.TargetChanged -= new EventHandler(ChangeBodyContent);
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);

        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn1.Click += new EventHandler(this.btn1_Click);
            this.btn2.Click += new EventHandler(this.btn2_Click);
            this.btnGet.Click += new EventHandler(this.btnGet_Click);
            this.Load += new EventHandler(this.Page_Load);

        }
        // End of the Web Form Designer support code.

        private void ChangeBodyContent(Object sender, EventArgs e)
        {
            target.Attributes["src"] = mySession.Target;
        }

        private void btn1_Click(object sender, System.EventArgs e)
        {
            mySession.Target = "target1.aspx";
        }

        private void btn2_Click(object sender, System.EventArgs e)
        {
            mySession.Target = "target2.aspx";
        }

        private void btnGet_Click(object sender, System.EventArgs e)
        {
            target.Attributes["src"] = mySession.Target;
        }
    }
}
