using System.Globalization;
using System.Threading;
using AccessLogic;
using AccessLogic.Resources.Localization;
using Xunit;

public class LocalizationTests
{
    // The portal writes each audit in the four languages: Rm_GetString(key, "PT"|"EN"|"FR"|"ES").
    [Theory]
    [InlineData("PT", "Feriados")]
    [InlineData("EN", "Holidays")]
    [InlineData("FR", "Jours fériés")]
    [InlineData("ES", "Festivos")]
    public void AuditTextIsReadInEachLanguage(string language, string text)
    {
        Assert.Equal(text, new AccessTrack((DataLayer.DataLayerAccess)null).Rm_GetString("Holidays", language));
    }

    // A page formats Resx text in the culture the portal set on the thread (iAccess/AddNewEmployee.aspx.cs:390).
    [Fact]
    public void PageTextFollowsTheUiCultureAndKeepsItsPlaceholders()
    {
        CultureInfo before = Thread.CurrentThread.CurrentUICulture;
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-PT");
            Assert.Equal("A versão DEMO só suporta 10 colaboradores", string.Format(Resx.Version0OnlySupports1Employees, "DEMO", 10));
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = before;
        }
    }
}
