/*
 * Loads the menu's site map from a fixed XML file on every load. As each item is bound, it swaps
 * the item's text for a localized resource string and sets its visibility from the user object
 * stored in session under "AcTrack". A user whose role id matches one fixed value sees every item.
 * Other users see an item only when one of its node's roles is a key in their FunctionsRoles. With
 * no "AcTrack" entry, visibility is left as it is.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web;
using AccessLogic.Resources;
using Localization = AccessLogic.Resources.Localization;

public partial class Common_WUCMenu : System.Web.UI.UserControl
{
    protected global::DevExpress.Web.ASPxMenu ASPxMenu1;
    protected global::DevExpress.Web.ASPxSiteMapDataSource ASPxSiteMapDataSource1;

    protected void Page_Load(object sender, EventArgs e)
    {

        var path = "~/SupportDocs/XML/menu.sitemap";
        ASPxSiteMapDataSource1.LoadFromFile(path);
    }

    protected void ASPxMenu1_ItemDataBound(Object source, DevExpress.Web.MenuItemEventArgs e)
    {
        System.Web.SiteMapNode siteMapNode = e.Item.DataItem as System.Web.SiteMapNode;
        if (siteMapNode.ResourceKey != "")
        {
            // If the resource manager has no entry for the key, the item keeps the text it was
            // bound with.
            var resourceValue = Localization.Resx.ResourceManager.GetString(siteMapNode.ResourceKey);
            if (resourceValue != null)
            {
                e.Item.Text = resourceValue;
            }
        }

        if (Session["AcTrack"] != null)
        {
            var roles = (System.Collections.ArrayList)siteMapNode.Roles;
            var user = (AccessLogic.AccessTrack)Session["AcTrack"];

            if (user.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d") //administrador da plataforma
            {
                e.Item.Visible = true;
            }
            else
            {
                // The item is hidden by default, so for non-admin users a node with no roles stays
                // hidden.
                e.Item.Visible = false;

                if (user.Users.FunctionsRoles != null && roles.Count > 0)
                {
                    foreach (var role in roles)
                    {
                        // Any single matching role makes the item visible, and later roles cannot
                        // hide it again.
                        if (user.Users.FunctionsRoles.ContainsKey(role))
                        {
                            e.Item.Visible = true;
                        }
                    }
                }
            }
        }
    }
}
