/*
 * Each test requests pages, scripts or JSON from the example web app through clients of the shared
 * ExampleSite, then matches the returned text against what the MVC libraries should produce.
 * Customers reads a grid's customer column, so tests can compare rows and their order. A filter or
 * language posted by one client shows up only in that client's later pages, so a test keeps its
 * own client. Data written by one test is seen by the others. Most tests that save work on an
 * order or line that no other test saves.
 */
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Mvc.Tests
{
    /// <summary>
    /// One test per job of the MVC libraries, through the example web app's requests.
    /// </summary>
    [Collection("Example")]
    public class JobTests
    {
        /// <summary>
        /// The one site shared by the "Example" collection's tests; xUnit runs tests of one
        /// collection one after another.
        /// </summary>
        private readonly ExampleSite m_site;

        public JobTests(ExampleSite site)
        {
            m_site = site;
        }

        /// <summary>
        /// Returns the second cell of every row whose first cell is only digits, in page order; a
        /// page without such rows gives an empty array.
        /// </summary>
        private static string[] Customers(string strHtml)
        {
            // For "<td>1</td><td>X</td>" the group is "X"; a date or amount cell such as
            // "01/01/2024" or "100.50" holds other characters than digits, so it never starts a
            // match.
            MatchCollection matches = Regex.Matches(strHtml, @"<td>\d+</td><td>([^<]*)</td>");
            string[] arr = new string[matches.Count];
            for (int i = 0; i < arr.Length; i++)
                arr[i] = matches[i].Groups[1].Value;
            return arr;
        }

        [Fact]
        public void GridPagesAndSorts()
        {
            HttpClient client = m_site.NewClient();
            string strIndex = client.Get("/Orders/Index");
            // The first page holds five rows, so the grid's page size is 5.
            Assert.Equal(new[] { "Linden Hotel", "Alder Books", "Juniper Labs", "Cedar Tools", "Ivy Florist" }, Customers(strIndex));
            Assert.Contains("/Orders/GetSBPage?iPageIndex=2&amp;iPageSize=5&amp;strViewName=SBGrid", strIndex);

            // With size 5, page 3 starts at the 11th row and holds only two rows, so twelve orders
            // exist when no other test has added one.
            Assert.Equal(new[] { "Ginkgo Press", "Fir Bakery" }, Customers(client.Get("/Orders/GetSBPage?iPageIndex=3&iPageSize=5&strViewName=SBGrid")));

            string strSorted = client.Get("/Orders/SortSBRowset?strSortField=CUSTNAME&strSortDirection=1&strViewName=SBGrid");
            // Direction 1 sorts the twelve names, which begin with A through L, in ascending
            // order.
            Assert.Equal(new[] { "Alder Books", "Birch Cafe", "Cedar Tools", "Dogwood Inn", "Elm Garage" }, Customers(strSorted));
            // the sorted column's link now asks for the other order, which the next sort applies
            Assert.Contains("strSortField=CUSTNAME&amp;strSortDirection=0", strSorted);
            // Direction 0 reverses it, so the name beginning with L, last in the ascending order,
            // comes first.
            Assert.Equal("Linden Hotel", Customers(client.Get("/Orders/SortSBRowset?strSortField=CUSTNAME&strSortDirection=0&strViewName=SBGrid"))[0]);

            // a footer row, which a page's own template may ask for, shows the column's text and no sort link
            DalteRia.Application app = new DalteRia.Application();
            // Init builds an application in the test process itself, with the superuser; 0 is its
            // success code.
            Assert.Equal(0, app.Init("EXAMPLE", "ORDERS", "EXAMPLE_REP", "EXAMPLE_DATA", "$SUPERUSER", "", DalteRia.LanguageCode.LangEnglishAmericanAnsi));
            // Creates a rowset of that definition and reads the footer text of the customer field.
            Assert.Equal("Customer", new FooterGrid(app.RowsetDefs["ORDERS_SB"].Rowsets.Create()).Footer("CUSTNAME"));
        }

        /// <summary>
        /// Subclass that exposes the protected GetFldInfo to the test; the base constructor's
        /// arguments are passed as shown.
        /// </summary>
        private class FooterGrid : DalteRia.Toolkit.MVC2.Grid
        {
            public FooterGrid(DalteRia.Rowset rs) : base("SB", rs, null, null, null) { }

            public string Footer(string strField)
            {
                // Asks for the Fld_Footer info of the field found by name in the grid's rowset.
                return GetFldInfo(null, Rowset.Fields[strField], FieldInfoTypeE.Fld_Footer);
            }
        }

        [Fact]
        public void InputControlsFollowTheFieldDefinitions()
        {
            // Order 1's edit page holds one control for each kind of field definition.
            string strEdit = m_site.NewClient().Get("/Orders/Edit/ORDERS/1");
            // These patterns expect the attributes in alphabetical order (checked, id, type,
            // value), so a change in attribute order makes them fail.
            Assert.Matches("<input [^>]*disabled=\"disabled\" id=\"ORDERS_ORDERNO\"", strEdit);                 // key of a stored line
            Assert.Matches("<input [^>]*id=\"ORDERS_CUSTNAME\" maxlength=\"30\"[^>]*value=\"Linden Hotel\"", strEdit);
            Assert.Matches("<input date_format=\"mm/dd/yy\" id=\"ORDERS_ORDERDATE\"[^>]*value=\"01/01/2024\"", strEdit);
            Assert.Matches("<select id=\"ORDERS_STATUS\"[^>]*><option value=\"\"></option>", strEdit);            // combo box
            Assert.Matches("<input checked=\"checked\" id=\"ORDERS_PRIORITY\"[^>]*type=\"radio\" value=\"Low\" />Low", strEdit);
            Assert.Matches("<select id=\"ORDERS_CHANNEL\"[^>]*multiple=\"multiple\"", strEdit);                  // list box
            Assert.Matches("<input id=\"ORDERS_URGENT\"[^>]*type=\"checkbox\" uncheckedvalue=\"No\" value=\"Yes\" />", strEdit);
            Assert.Matches("<input id=\"ORDERS_PIN\"[^>]*type=\"password\"", strEdit);
            Assert.Matches("<textarea [^>]*id=\"ORDERS_NOTES\"", strEdit);
            // The class carries the number plug-in's options: 7 digits, 2 decimals, with
            // HTML-escaped quotes; the braces are escaped for the regex.
            Assert.Matches("<input class=\"auto \\{mNum: 7, mDec: 2, aDec: &#39;.&#39;, aSep: &#39;,&#39;, aNeg: &#39;-&#39;\\}\" id=\"ORDERS_AMOUNT\"", strEdit);
        }

        [Fact]
        public void LabelValueAndAtom()
        {
            HttpClient client = m_site.NewClient();
            string strEdit = client.Get("/Orders/Edit/ORDERS/1");
            // A required field's label ends with "*" and takes its description as a title; a field
            // with no description has no title.
            Assert.Contains("<label for=\"ORDERS_CUSTNAME\" title=\"Name of the customer\">Customer*</label>", strEdit);
            Assert.Contains("<label for=\"ORDERS_ORDERDATE\">Date</label>", strEdit);
            string strDelete = client.Get("/Orders/Delete/ORDERS/2");
            // The delete page shows each value as a span after its label instead of an input.
            Assert.Contains("<label for=\"ORDERS_CUSTNAME\" title=\"Name of the customer\">Customer*</label> <span>Alder Books</span>", strDelete);
            Assert.Contains("<h2><span>Orders of the example</span></h2>", client.Get("/Orders/Index"));
        }

        [Fact]
        public void ChoiceLists()
        {
            HttpClient client = m_site.NewClient();
            string strEdit = client.Get("/Orders/Edit/ORDERS/3");
            // The option list is compared without carriage returns, so the test holds on either
            // line ending.
            Assert.Contains("<option value=\"Open\">Open</option>\n<option value=\"Shipped\">Shipped</option>\n<option selected=\"selected\" value=\"Closed\">Closed</option>", strEdit.Replace("\r", ""));
            Assert.Contains("<option selected=\"selected\" value=\"Store\">Store</option>", strEdit);
            // the database holds the choices' values (C for Closed): the posted code is searched as its value
            client.Post("/Orders/Filter", "STATUS_op", "EQ", "ORDERS_SB_STATUS", "Closed");
            // The four orders whose status is Closed, in the grid's order.
            Assert.Equal(new[] { "Juniper Labs", "Birch Cafe", "Hazel Farm", "Fir Bakery" }, Customers(client.Get("/Orders/Index")));
        }

        [Fact]
        public void TextsAreTranslated()
        {
            HttpClient client = m_site.NewClient();
            // A line's edit page gets the translated title of the line definition.
            Assert.Contains("<h2>Line of the order</h2>", client.Get("/Orders/Edit/LINES/1;1;1"));
            string strIndex = client.Get("/Orders/Index");
            Assert.Contains("<title>Orders</title>", strIndex);
            Assert.Contains("title=\"All orders\"", strIndex);                                                    // "No Filter"
        }

        [Fact]
        public void LanguageLinkChangesTheSessionLanguage()
        {
            HttpClient client = m_site.NewClient();
            // On an edit page the language link carries the page's action in its route; on a
            // create page, with no key, it goes in strExtraInfo.
            Assert.Contains("onclick=\"DalteRia_Mvc_Navigate(&#39;/Orders/ChangeLanguage/ORDERS/1/Edit&#39;, true, false); return false;\">Fran&#231;ais</a>",
                client.Get("/Orders/Edit/ORDERS/1"));
            Assert.Contains("DalteRia_Mvc_Navigate(&#39;/Orders/ChangeLanguage/ORDERS?strExtraInfo=Create&#39;, false, true)", client.Get("/Orders/Create/ORDERS"));
            HttpResponseMessage response = client.GetAsync("/Orders/ChangeLanguage/ORDERS/1/Edit").Result;
            // The language change answers with a redirect back to the page it came from.
            Assert.Equal("/Orders/Edit/ORDERS/1", response.Headers.Location.OriginalString);
            Assert.Contains("<h2>Commande</h2>", client.Get("/Orders/Edit/ORDERS/1"));
            // A fresh client still gets the English heading: the change holds only for the session
            // that asked for it.
            Assert.Contains("<h2><span>Orders of the example</span></h2>", m_site.NewClient().Get("/Orders/Index"));   // another session

            // Without arguments, ChangeLanguage takes this session back to the English texts.
            client.GetAsync("/Orders/ChangeLanguage").Wait();
            Assert.Contains("<h2><span>Orders of the example</span></h2>", client.Get("/Orders/Index"));
        }

        [Fact]
        public void InputMasks()
        {
            string strEdit = m_site.NewClient().Get("/Orders/Edit/ORDERS/1");
            // Parentheses are escaped for the regex; the mask itself is "(999) 999-9999".
            Assert.Matches("<input id=\"ORDERS_PHONE\" input_mask=\"\\(999\\) 999-9999\"", strEdit);
            // The page defines 9 as one digit for the mask plug-in.
            Assert.Contains("$.mask.definitions['9'] = '[0-9]';", strEdit);
        }

        [Fact]
        public void BreadcrumbAndUrls()
        {
            string strLine = m_site.NewClient().Get("/Orders/Edit/LINES/1;1;2");
            // The Up button goes back to the line's order; its title is the order's name.
            Assert.Contains("id=\"Toolbar_Up_0\" onclick=\"DalteRia_Mvc_Navigate(&#39;/Orders/Edit/ORDERS/1&#39;, true, false);; return false;\" title=\"Order\">", strLine);
            // The Next link percent-encodes the key's semicolons (%3b), while the form's action
            // below keeps them.
            Assert.Contains("id=\"Toolbar_Next\" onclick=\"DalteRia_Mvc_Navigate(&#39;/Orders/Edit/LINES/1%3b1%3b3&#39;", strLine);
            // The filler gives the line's place among the order's lines: the second of four.
            Assert.Contains("<span class=\"ToolbarFiller\">2/4</span>", strLine);
            Assert.Contains("<form action=\"/Orders/Edit/LINES/1;1;2\"", strLine);
        }

        [Fact]
        public void FilterFormGivesTheSelectionList()
        {
            HttpClient client = m_site.NewClient();
            string strForm = client.Get("/Orders/Filter");
            // Each field has an operator list named field_op; the second bound of BETWEEN is
            // posted under the field's name plus _Bet.
            Assert.Contains("<select id=\"CUSTNAME_op\" name=\"CUSTNAME_op\">", strForm);
            Assert.Contains("name=\"ORDERS_SB_AMOUNT_Bet\"", strForm);
            // In the filter form the key can be typed, unlike on a stored line's edit page.
            Assert.Matches("<input class=\"auto [^\"]*\" id=\"ORDERS_SB_ORDERNO\"", strForm);                    // a key, not disabled

            // Name contains "e" and amount from 150 to 300, both conditions joined with And.
            HttpResponseMessage response = client.Post("/Orders/Filter", "CUSTNAME_op", "EQ", "ORDERS_SB_CUSTNAME", "%e%", "AMOUNT_op", "BETWEEN",
                "ORDERS_SB_AMOUNT", "150", "ORDERS_SB_AMOUNT_Bet", "300", "AndOr", "And");
            // The answer is script for the pop-up: refresh the grid in the window that opened it,
            // then close.
            Assert.Equal("DalteRia_Filter_RefreshSB_In_Opener();DalteRia_Filter_Exit();", response.Text());
            Assert.Equal(new[] { "Juniper Labs", "Cedar Tools", "Birch Cafe", "Kapok Textiles", "Elm Garage" }, Customers(client.Get("/Orders/Index")));
        }

        [Fact]
        public void DateFilterFindsTheSeededOrders()
        {
            HttpClient client = m_site.NewClient();
            // Dates are posted in the page's mm/dd/yy-style format with four-digit years.
            client.Post("/Orders/Filter", "ORDERDATE_op", "EQ", "ORDERS_SB_ORDERDATE", "01/10/2024", "AndOr", "And");
            Assert.Equal(new[] { "Alder Books" }, Customers(client.Get("/Orders/Index")));
            client.Post("/Orders/Filter", "ORDERDATE_op", "BETWEEN", "ORDERS_SB_ORDERDATE", "01/10/2024", "ORDERS_SB_ORDERDATE_Bet", "02/06/2024", "AndOr", "And");
            // The BETWEEN range keeps four orders, one of them the single order of the EQ filter
            // above.
            Assert.Equal(new[] { "Alder Books", "Juniper Labs", "Cedar Tools", "Ivy Florist" }, Customers(client.Get("/Orders/Index")));
        }

        [Fact]
        public void SearchMethodsAndDirectSearch()
        {
            HttpClient client = m_site.NewClient();
            string strIndex = client.Get("/Orders/Index");
            // Each search method with arguments gets a link that opens its form in a pop-up.
            Assert.Contains("DalteRia_Popup_OpenWindow(&#39;/Orders/Search/BYCUSTOMER&#39;)", strIndex);

            // A method without arguments runs at once: the answer only refreshes the opener, with
            // no form to close.
            Assert.Equal("DalteRia_Filter_RefreshSB_In_Opener();", client.Get("/Orders/Search?strExtraInfo=OPENORDERS"));
            // The Index request of the same client now lists only the orders that method selects.
            Assert.Equal(new[] { "Linden Hotel", "Cedar Tools", "Kapok Textiles", "Dogwood Inn" }, Customers(client.Get("/Orders/Index")));

            // the form of a search method with arguments posts back to that method
            string strForm = client.Get("/Orders/Search/BYCUSTOMER");
            Assert.Contains("name=\"ARGS_CUSTNAME\"", strForm);
            // Posts the argument to the address the form's action gives, with the ARGS_ prefix.
            client.Post(Regex.Match(strForm, "<form action=\"([^\"]*)\"").Groups[1].Value, "ARGS_CUSTNAME", "%Books%");
            Assert.Equal(new[] { "Alder Books" }, Customers(client.Get("/Orders/Index")));

            // A direct search's form opens holding the strValue it was given.
            Assert.Contains("value=\"Fir\"", client.Get("/Orders/DirectSearch/ORDERS/CUSTNAME/?strValue=Fir"));
            // Its post works like the filter form's, with the field prefixed by the rowset name.
            Assert.Equal("DalteRia_Filter_RefreshSB_In_Opener();DalteRia_Filter_Exit();",
                client.Post("/Orders/DirectSearch/ORDERS/CUSTNAME", "CUSTNAME_op", "EQ", "ORDERS_CUSTNAME", "%ba%").Text());
            Assert.Equal(new[] { "Fir Bakery" }, Customers(client.Get("/Orders/Index")));
        }

        [Fact]
        public void CreateEditDeleteMasterLine()
        {
            HttpClient client = m_site.NewClient();
            Assert.Contains("id=\"ORDERS_ORDERNO\"", client.Get("/Orders/Create/ORDERS"));
            // DalteRiaSaveID=Save asks for a save; a successful one answers 302 Found.
            HttpResponseMessage response = client.Post("/Orders/Create/ORDERS", "ORDERS_ORDERNO", "50", "ORDERS_CUSTNAME", "Maple Shop",
                "ORDERS_STATUS", "Open", "DalteRiaSaveID", "Save");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // The redirect goes to the edit page of the new key.
            Assert.Equal("/Orders/Edit/ORDERS/50", response.Headers.Location.OriginalString);
            Assert.Contains("value=\"Maple Shop\"", client.Get("/Orders/Edit/ORDERS/50"));

            response = client.Post("/Orders/Edit/ORDERS/50", "ORDERS_CUSTNAME", "Maple Store", "ORDERS_STATUS", "Shipped", "DalteRiaSaveID", "Save");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // A new client reads the stored row, not this session's copy.
            Assert.Contains("value=\"Maple Store\"", m_site.NewClient().Get("/Orders/Edit/ORDERS/50"));

            response = client.Post("/Orders/Create/ORDERS", "ORDERS_ORDERNO", "51", "ORDERS_CUSTNAME", "", "DalteRiaSaveID", "Save");
            // An empty required customer is refused with the label's message, and no redirect.
            Assert.Contains("Customer: An answer is required", response.Text());

            response = client.Post("/Orders/Delete/ORDERS/50");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // Once deleted, the order's edit page shows the library's error -4.
            Assert.Contains("<li>-4: The item is not found</li>", m_site.NewClient().GetAsync("/Orders/Edit/ORDERS/50").Result.Text());
        }

        [Fact]
        public void CreateEditDeleteDetailLine()
        {
            HttpClient client = m_site.NewClient();
            HttpResponseMessage response = client.Post("/Orders/Create/LINES/2", "LINES_LINENO", "1", "LINES_PRODUCT", "Paper", "LINES_QTY", "4",
                "LINES_PRICE", "1.25", "DalteRiaSaveID", "Save");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // The Location key is percent-encoded; it is decoded before it is compared.
            Assert.Equal("/Orders/Edit/LINES/2;2;1", System.Uri.UnescapeDataString(response.Headers.Location.OriginalString));
            Assert.Contains("<td>Paper</td>", m_site.NewClient().Get("/Orders/Edit/ORDERS/2"));

            response = client.Post("/Orders/Edit/LINES/2;2;1", "LINES_PRODUCT", "Ink", "DalteRiaSaveID", "Save");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Contains("value=\"Ink\"", m_site.NewClient().Get("/Orders/Edit/LINES/2;2;1"));

            response = client.Post("/Orders/Delete/LINES/2;2;1");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // The absence of the deleted line is checked only after the order itself has been
            // saved.
            client.Post("/Orders/Edit/ORDERS/2", "DalteRiaSaveID", "Save");
            Assert.DoesNotContain("<td>Ink</td>", m_site.NewClient().Get("/Orders/Edit/ORDERS/2"));
        }

        [Fact]
        public void AjaxFieldAndActionPostBacks()
        {
            HttpClient client = m_site.NewClient();
            // The script file that defines the functions these answers call.
            Assert.Contains("function DalteRia_Mvc_SetData(", client.Get("/Scripts/DalteRia.Framework.Web.MVC2.js"));   // the page's script
            // A field postback answers with a JSON string holding a DalteRia_Mvc_SetData call; its
            // inner quotes are escaped, hence the backslashes.
            string strJson = client.Post("/Orders/OnFieldAjaxPostBack/LINES/1;1;3", "LINES_QTY", "4", "LINES_PRICE", "2.50", "strSenderId", "LINES_QTY").Text();
            Assert.StartsWith("\"DalteRia_Mvc_SetData(", strJson);
            // Quantity 4 times price 2.50 gives the total 10.
            Assert.Contains("\\\"LINES_TOTAL\\\":\\\"10", strJson);

            strJson = client.Post("/Orders/OnActionAjaxPostBack/ORDERS/4", "strSenderId", "toupper").Text();
            // The toupper action returns order 4's customer in capitals; order 4 is the fourth row
            // of the unsorted grid.
            Assert.Contains("\\\"ORDERS_CUSTNAME\\\":\\\"CEDAR TOOLS\\\"", strJson);
        }

        [Fact]
        public void LeavingAChangedPageKeepsItsChanges()
        {
            HttpClient client = m_site.NewClient();
            // the page's script posts its form there before it leaves the page, and runs the answer
            string strUrl = Regex.Match(client.Get("/Orders/Edit/ORDERS/6"), "DalteRia_Mvc_UpdateUrl = '([^']*)';").Groups[1].Value;
            Assert.Equal("/Orders/UpdateExisting/ORDERS/6", strUrl);
            Assert.StartsWith("\"DalteRia_Mvc_SetData(", client.Post(strUrl, "ORDERS_CUSTNAME", "Birch Bistro", "ORDERS_STATUS", "Closed").Text());
            // The same session's edit page shows the kept change.
            Assert.Contains("value=\"Birch Bistro\"", client.Get("/Orders/Edit/ORDERS/6"));
        }

        [Fact]
        public void FieldPostBackOfANewDetailLine()
        {
            HttpClient client = m_site.NewClient();
            // A new line's postback address has the order's key only, since the line has none yet.
            Assert.Contains("DalteRia_Mvc_AjaxPostToAction(this, &#39;/Orders/OnFieldAjaxPostBack/LINES/5&#39;)", client.Get("/Orders/Create/LINES/5"));
            string strJson = client.Post("/Orders/OnFieldAjaxPostBack/LINES/5", "LINES_LINENO", "9", "LINES_PRODUCT", "Glue", "LINES_QTY", "4",
                "LINES_PRICE", "2.50", "strSenderId", "LINES_QTY").Text();
            // 4 times 2.50, shown with the field's two decimals.
            Assert.Contains("\\\"LINES_TOTAL\\\":\\\"10.00\\\"", strJson);
            // the postback kept nothing: the line's save makes it once
            HttpResponseMessage response = client.Post("/Orders/Create/LINES/5", "LINES_LINENO", "9", "LINES_PRODUCT", "Glue", "LINES_QTY", "4",
                "LINES_PRICE", "2.50", "DalteRiaSaveID", "Save");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        }

        [Fact]
        public void NewLineWithoutItsNumberIsRefused()
        {
            HttpClient client = m_site.NewClient();
            // The save is refused with the line field's required message.
            Assert.Contains("Error: Line: a value is required.", client.Post("/Orders/Create/LINES/7", "LINES_LINENO", "", "LINES_PRODUCT", "Glue",
                "LINES_QTY", "4", "DalteRiaSaveID", "Save").Text());
            // the refused line is not kept: given its number, it saves
            Assert.Equal(HttpStatusCode.Found, client.Post("/Orders/Create/LINES/7", "LINES_LINENO", "1", "LINES_PRODUCT", "Glue",
                "LINES_QTY", "4", "DalteRiaSaveID", "Save").StatusCode);
        }

        [Fact]
        public void LineTheDatabaseRefusesShowsWhy()
        {
            HttpClient client = m_site.NewClient();
            // This client loads order 11 before the other client saves its line.
            client.Get("/Orders/Edit/ORDERS/11");
            // another user saves line 1 first
            m_site.NewClient().Post("/Orders/Create/LINES/11", "LINES_LINENO", "1", "LINES_PRODUCT", "Tape", "LINES_QTY", "1", "DalteRiaSaveID", "Save");
            string strPage = client.Post("/Orders/Create/LINES/11", "LINES_LINENO", "1", "LINES_PRODUCT", "Glue", "LINES_QTY", "1", "DalteRiaSaveID", "Save").Text();
            Assert.Contains("<li>Error: Abort due to constraint violation\nUNIQUE constraint failed: LINES.ORDERNO, LINES.LINENO</li>", strPage.Replace("\r", ""));
            // the page's own data, which has no errors, leaves that message to the page
            Assert.Contains("if (data.FieldErrors) DalteRia_Mvc_ProcessAjaxCallResults(data);", client.Get("/Scripts/DalteRia.Framework.Web.MVC2.js"));
        }

        [Fact]
        public void StoredLineKeyStaysDisabled()
        {
            HttpClient client = m_site.NewClient();
            string strLine = client.Get("/Orders/Edit/LINES/1;1;1");
            // the page disables the stored line's key, which its data gives as a selectable field
            Assert.Matches("<input [^>]*disabled=\"disabled\" id=\"LINES_LINENO\"", strLine);
            // The page's data marks the key as selectable.
            Assert.Contains("\"LINES_LINENO\":true", strLine);
            Assert.Contains("if (strId in states && !states[strId]) el.disabled = true;", client.Get("/Scripts/DalteRia.Framework.Web.MVC2.js"));
        }

        [Fact]
        public void UncheckedBoxIsSaved()
        {
            HttpClient client = m_site.NewClient();
            // a form leaves an unchecked box out: the script posts its other choice instead
            Assert.Contains("e.formData.append(boxes[i].name, boxes[i].getAttribute(\"uncheckedvalue\"))", client.Get("/Scripts/DalteRia.Toolkit.MVC2.js"));
            // Posts "No", the value the script puts in place of an unchecked box.
            Assert.Equal(HttpStatusCode.Found, client.Post("/Orders/Edit/ORDERS/8", "ORDERS_URGENT", "No", "DalteRiaSaveID", "Save").StatusCode);
            Assert.Matches("<input id=\"ORDERS_URGENT\"[^>]*uncheckedvalue=\"No\"", m_site.NewClient().Get("/Orders/Edit/ORDERS/8"));
        }

        [Fact]
        public void LineTotalIsSaved()
        {
            HttpClient client = m_site.NewClient();
            // The postback computes the total from a price written with a thousands separator.
            client.Post("/Orders/OnFieldAjaxPostBack/LINES/1;1;4", "LINES_QTY", "4", "LINES_PRICE", "1,234.50", "strSenderId", "LINES_QTY");
            // the save does not post the total, whose control is disabled
            Assert.Equal(HttpStatusCode.Found, client.Post("/Orders/Edit/LINES/1;1;4", "LINES_QTY", "4", "LINES_PRICE", "1,234.50", "DalteRiaSaveID", "Save").StatusCode);
            // 4 times 1,234.50 is 4,938.00, which the save kept even though it was not posted.
            Assert.Matches("id=\"LINES_TOTAL\"[^>]*value=\"4,938.00\"", m_site.NewClient().Get("/Orders/Edit/LINES/1;1;4"));
        }

        [Fact]
        public void ValuesAreGivenAsThePagesShowThem()
        {
            HttpClient client = m_site.NewClient();
            // A grid row shows the date and amount in the formats the edit pages use.
            Assert.Contains("<td>Linden Hotel</td><td>01/01/2024</td><td>Open</td><td>100.50</td>", client.Get("/Orders/Index"));
            string strJson = client.Post("/Orders/OnActionAjaxPostBack/ORDERS/2", "ORDERS_ORDERDATE", "01/10/2024", "ORDERS_AMOUNT", "1,125.50", "strSenderId", "toupper").Text();
            // An action postback gives values back in the same formats they were posted in.
            Assert.Contains("\\\"ORDERS_ORDERDATE\\\":\\\"01/10/2024\\\"", strJson);
            Assert.Contains("\\\"ORDERS_AMOUNT\\\":\\\"1,125.50\\\"", strJson);
        }

        [Theory]
        [InlineData("/Orders/Edit/ORDERS/1")]
        [InlineData("/Orders/Filter")]                                                                  // the pop-ups
        [InlineData("/Orders/Search/BYCUSTOMER")]
        [InlineData("/Orders/DirectSearch/ORDERS/AMOUNT/?strValue=")]
        public void PagesLoadJQueryAndThePluginsTheirScriptsCall(string strPage)
        {
            HttpClient client = m_site.NewClient();
            string strHtml = client.Get(strPage);
            string strScripts = "";
            foreach (Match match in Regex.Matches(strHtml, "<script src=\"([^\"]*)\""))
                strScripts += client.Get(match.Groups[1].Value);
            Assert.Contains("jQuery v3.", strScripts);
            Assert.Contains("$.mask = {", strScripts);                                              // masked input: $.mask.definitions
            Assert.Contains("@version: 1.9.", strScripts);                                       // autoNumeric's 1.x options: aSep, aDec, mDec
            Assert.Contains("widget(\"ui.autocomplete\"", strScripts);
            Assert.Contains("$(this).mask($(this).attr(\"input_mask\"));", strScripts);                // the toolkit's script applies them
        }

        [Fact]
        public void AutoComplete()
        {
            HttpClient client = m_site.NewClient();
            // The field's control carries the address its plug-in asks for choices.
            Assert.Contains("AutoCompleteUrl=\"/Orders/GetAutoCompleteChoiceList\"", client.Get("/Orders/Edit/ORDERS/1"));
            // The choices whose names start with "jo", in the order the server returns them, each
            // with the same id, label and value.
            Assert.Equal("[{\"id\":\"John Ortiz\",\"label\":\"John Ortiz\",\"value\":\"John Ortiz\"},{\"id\":\"Joan Smith\",\"label\":\"Joan Smith\",\"value\":\"Joan Smith\"}]",
                client.Get("/Orders/GetAutoCompleteChoiceList?term=jo&strRowsetName=ORDERS&strFieldName=SALESREP"));
        }

        [Fact]
        public void ClientValidationRulesFromFieldDefinitions()
        {
            string strEdit = m_site.NewClient().Get("/Orders/Edit/LINES/1;1;1");
            // The rules are compared as exact JSON, so the order of rules and keys matters:
            // required, then range 1 to 999 as strings, then length 1 to 3 as numbers.
            Assert.Contains("{\"FieldName\":\"LINES_QTY\",\"ReplaceValidationMessageContents\":true,\"ValidationMessageId\":\"LINES_QTY_validationMessage\",\"ValidationRules\":[" +
                "{\"ErrorMessage\":\"Quantity: An answer is required\",\"ValidationParameters\":{},\"ValidationType\":\"required\"}," +
                "{\"ErrorMessage\":\"Quantity: Value out of range\",\"ValidationParameters\":{\"min\":\"1\",\"max\":\"999\"},\"ValidationType\":\"range\"}," +
                "{\"ErrorMessage\":\"Quantity: Size out of range\",\"ValidationParameters\":{\"min\":1,\"max\":3},\"ValidationType\":\"length\"}]}", strEdit);
            Assert.Contains("<script src=\"/Scripts/MicrosoftMvcValidation.js\"", strEdit);                 // the script that applies them
        }
    }
}
