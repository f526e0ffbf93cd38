// Stand-in for the DevExpress ASP.NET upload control (DevExpress.Web: ASPxUploadControl, UploadedFile,
// FileUploadCompleteEventArgs): a file input; the file posted with the form raises FileUploadComplete.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class UploadedFile
    {
        private readonly HttpPostedFile file;

        public UploadedFile(HttpPostedFile file) { this.file = file; }

        /// <summary>
        /// Only a non-empty posted file counts as valid here; DevExpress also checks the control's
        /// ValidationSettings, such as allowed file extensions and maximum size.
        /// </summary>
        public bool IsValid { get { return file != null && file.ContentLength > 0; } }
        public string FileName { get { return file == null ? "" : Path.GetFileName(file.FileName); } }
        public Stream FileContent { get { return file.InputStream; } }

        public void SaveAs(string fileName) { SaveAs(fileName, true); }

        public void SaveAs(string fileName, bool allowOverwrite)
        {
            if (!allowOverwrite && File.Exists(fileName)) throw new IOException("The file exists: " + fileName);
            file.SaveAs(fileName);
        }
    }

    public class FileUploadCompleteEventArgs : EventArgs
    {
        public FileUploadCompleteEventArgs(UploadedFile uploadedFile) { UploadedFile = uploadedFile; }

        public UploadedFile UploadedFile { get; private set; }
        public string CallbackData { get; set; }
    }

    public delegate void FileUploadCompleteEventHandler(object sender, FileUploadCompleteEventArgs e);

    public class ASPxUploadControl : WebControl, IPostBackDataHandler
    {
        private HttpPostedFile posted;

        public ASPxUploadControl() : base(HtmlTextWriterTag.Input) { }

        public event FileUploadCompleteEventHandler FileUploadComplete;

        /// <summary>The data the last FileUploadComplete handler gave back, shown after the upload.</summary>
        public string CallbackData
        {
            get { return (string)ViewState["CallbackData"] ?? ""; }
            private set { ViewState["CallbackData"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
            if (Page.Form != null) Page.Form.Enctype = "multipart/form-data";
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            // The last handler's CallbackData is shown as the input's title; DevExpress passes it
            // to the client-side FileUploadComplete event instead.
            if (CallbackData != "") writer.AddAttribute(HtmlTextWriterAttribute.Title, CallbackData);
            if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            base.AddAttributesToRender(writer);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            posted = Context.Request.Files[UniqueID];
            return posted != null && posted.ContentLength > 0;
        }

        public void RaisePostDataChangedEvent()
        {
            var e = new FileUploadCompleteEventArgs(new UploadedFile(posted));
            if (FileUploadComplete != null) FileUploadComplete(this, e);
            CallbackData = e.CallbackData;
        }
    }
}
