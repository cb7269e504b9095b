/*
 * Drives the canteen pages end to end. Each test seeds rows through DataLayer on the test site's
 * database, logs in with a Browser and posts the page's form fields as a user would. It then
 * checks the returned HTML, or reads the table back with Scalar. Every post starts from the page
 * the previous post returned. Each name is built from NextNumber, and the later lookups by name
 * and the option regexes match on that built name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests
{
    /// <summary>A booked canteen plate shows as reserved on CanteenMenuReservation and can be cancelled there.</summary>
    public partial class PortalWorkflowTests
    {
        /// <summary>Ana books today's Caldo Verde: its row then offers the cancel button, which, confirmed, stores the booking cancelled.</summary>
        [Fact]
        public void ABookedPlateIsCancelledOnCanteenMenuReservation()
        {
            // The employee id is what the department tree's FOCUS event selects below, and the
            // menu name is what the combo option regex looks for.
            string idEmployee = AddEmployee("Ana Cantina"), name = "Almoco " + NextNumber();
            // DataLayer works straight on the site's connection string, so the seed rows exist
            // before any page is requested.
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            DateTime late = new DateTime(1900, 1, 1, 23, 59, 59);
            db.AddCanteenPlates("", name + " Caldo Verde");
            // The same late time of day is passed for both DateTime arguments of the new menu.
            db.AddCanteenMenu(name, false, true, late, late, false, 1, 0, 0);
            // The menu and the plate are read back by name, taking the first row of each lookup,
            // and the plate is linked to the menu for today so the reservation page has a plate to
            // book.
            db.AddCanteenMenuPlates(db.GetCanteenMenuByName(name).Rows[0]["id"].ToString(), new List<string> { db.GetCanteenPlatesByName(name + " Caldo Verde").Rows[0]["id"].ToString() }, DateTime.Today, 1);

            Browser browser = LogIn();
            const string Url = "Canteen/CanteenMenuReservation.aspx";
            // The employee is focused in the tree first, and it is the page this returns whose
            // menu combo is searched.
            string page = PostEvent(browser, Url, browser.Get(Url), P + "ddNodes$TreeDeps", "FOCUS|" + idEmployee);
            // The group is the number of the option whose text starts with the menu name, or empty
            // when the menu is not listed; the pair is repeated in every later post to keep that
            // menu chosen.
            string[] menu = { P + "ASPxComboBoxMenu", Regex.Match(page, "<option value=\"(\\d+)\">\\s*" + name).Groups[1].Value };
            page = browser.Post(Url, page, Concat(menu, P + "ASPxButtonConsult", "x"));
            // The booking button's full generated name is taken from the consulted page, matched
            // by how it ends.
            string book = Regex.Match(page, "name=\"([^\"]*ImageMakereservation)\"").Groups[1].Value;
            // An image button posts as name.x and name.y coordinates, and sending both is what the
            // page reads as a click.
            page = browser.Post(Url, page, Concat(menu, book + ".x", "1", book + ".y", "1"));

            // Group 1 is the cancel button's name; group 2 is the word the confirm handler gives
            // when the user accepts, which is sent back as confirm_value to stand for pressing OK.
            Match cancel = Regex.Match(page, "name=\"([^\"]*ImageCancelReservation)\"[^>]*confirm\\(&quot;Pretende cancelar o pedido de reserva\\?&quot;\\) \\? &quot;(\\w+)");
            Assert.True(cancel.Success && page.Contains("alt=\"Reserved\""), Alerts(page));
            page = browser.Post(Url, page, Concat(menu, "confirm_value", cancel.Groups[2].Value, cancel.Groups[1].Value + ".x", "1", cancel.Groups[1].Value + ".y", "1"));
            // Passes only if the booking button is back and this employee's reservation with a
            // dateCancel has canceled read as true.
            Assert.True(page.Contains("ImageMakereservation") && Scalar("SELECT canceled FROM CanteenMenuReservations WHERE idEmployees = @p0 AND dateCancel IS NOT NULL", new Guid(idEmployee), r => r.GetBoolean(0)), Alerts(page));
        }

        /// <summary>On CanteenMenuBuild, a plate put on the Sunday of the first week of a month that begins on a Sunday is stored on the 1st.</summary>
        [Fact]
        public void APlateIsBuiltOnTheFirstOfAMonthBeginningOnASunday()
        {
            string name = "Jantar " + NextNumber();
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            DateTime late = new DateTime(1900, 1, 1, 23, 59, 59);
            // A plates type is added with a fixed id as its first argument, then found by
            // filtering the whole type table on its exact quoted name.
            db.AddCanteenPlatesType("f218c7c4-a0dc-44e6-9b59-e14d0fc546f0", name + " Sopas");
            db.AddCanteenPlates(db.GetCanteenPlatesType("").Select("name = '" + name + " Sopas'")[0]["id"].ToString(), name + " Sopa");
            db.AddCanteenMenu(name, false, true, late, late, false, 1, 0, 0);
            string plate = db.GetCanteenPlatesByName(name + " Sopa").Rows[0]["id"].ToString(), menu = db.GetCanteenMenuByName(name).Rows[0]["id"].ToString();
            // This is the first month of the current year whose 1st falls on a Sunday; every year
            // has one, so First does not throw. If January 1st is a Sunday, first is January 1st.
            DateTime first = Enumerable.Range(1, 12).Select(m => new DateTime(DateTime.Today.Year, m, 1)).First(d => d.DayOfWeek == DayOfWeek.Sunday);

            Browser browser = LogIn();
            const string Url = "Canteen/CanteenMenuBuild.aspx";
            string page = browser.Get(Url);
            // The month combo is zero-based, so a first in March posts 2.
            string[] month = { P + "ASPxComboBoxMenu", Regex.Match(page, "<option value=\"(\\d+)\">\\s*" + name).Groups[1].Value, P + "ASPxComboBoxMonth", (first.Month - 1).ToString() };
            // The menu and the month are posted on their own first, and the add post then starts
            // from the page that comes back.
            page = browser.Post(Url, page, month);
            // Week 0 and date index 6 are the first week's Sunday, as this test takes them; the
            // plate id is posted as both the tree's N and S values.
            page = browser.Post(Url, page, Concat(month, P + "ASPxComboBoxWeek", "0", P + "ASPxComboBoxDate", "6", P + "ddNodes$TreeDeps$N", plate, P + "ddNodes$TreeDeps$S", plate,
                P + "ASPxSpinEditSubmenuNumber", "1", P + "ASPxButtonAddMenu", "x"));

            // Assert.Equal compares whole DateTime values, so the stored date must be exactly the
            // 1st at midnight.
            Assert.Equal(first, Scalar("SELECT date FROM CanteenMenuPlates WHERE idCanteenMenu = @p0", new Guid(menu), r => r.GetDateTime(0)));
        }

        /// <summary>A dish of the type Carnes, opened on CanteenPlatesCreateEdit and saved with only its name changed, keeps its type.</summary>
        [Fact]
        public void ADishRenamedOnItsEditPageKeepsItsType()
        {
            string name = "Prato " + NextNumber();
            DataLayer.DataLayer db = new DataLayer.DataLayer("", "", _site.ConnectionString, false);
            db.AddCanteenPlatesType("f218c7c4-a0dc-44e6-9b59-e14d0fc546f0", name + " Carnes");
            // DataTable.Select takes a filter expression, so the name inside the quotes must match
            // exactly.
            string type = db.GetCanteenPlatesType("").Select("name = '" + name + " Carnes'")[0]["id"].ToString();
            db.AddCanteenPlates(type, name);
            string url = "Canteen/CanteenPlatesCreateEdit.aspx?id=" + db.GetCanteenPlatesByName(name).Rows[0]["id"];

            Browser browser = LogIn();
            // Only the new name and the save button are posted on top of the loaded page, leaving
            // the type as the page showed it.
            string page = browser.Post(url, browser.Get(url), P + "ASPxTextBoxName", name + " Assado", P + "ButtonSave", "x");
            Assert.True(page.Contains("AlertSuccess("), Alerts(page));
            // The type id read back under the new name must equal the id the dish was created
            // with.
            Assert.Equal(type, db.GetCanteenPlatesByName(name + " Assado").Rows[0]["idCanteenPlatesType"].ToString());
        }
    }
}
