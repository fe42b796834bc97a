using System.Net.Http;
using System.Text.RegularExpressions;
using DalteRia.Toolkit.MVC2;
using System.Linq;
using Xunit;

namespace Mvc.Tests
{
    /// <summary>
    /// The rules the jobs rest on: key encoding, filter parsing, paging and validation rules.
    /// </summary>
    [Collection("Example")]
    public class RuleTests
    {
        private readonly ExampleSite m_site;

        public RuleTests(ExampleSite site)
        {
            m_site = site;
        }

        [Fact]
        public void KeysEscapeTheirSeparators()
        {
            string strKey = Util.EncodeKey(new[] { "a;b", "c:d", "e,f", "" });
            Assert.Equal("a:;b;c::d;e:@f;", strKey);
            Assert.Equal(new[] { "a;b", "c:d", "e,f", "" }, Util.DecodeKey(strKey));
            // an empty first part, and a ':' before an '@', come back as they were
            Assert.Equal(new[] { "", "g:@h" }, Util.DecodeKey(Util.EncodeKey(new[] { "", "g:@h" })));
            Assert.Equal("&lt;x&gt;", Util.EncodeKey(new[] { "<x>" }));
            Assert.Null(Util.DecodeKey(null));
        }

        [Fact]
        public void FilterParsing()
        {
            HttpClient client = m_site.NewClient();
            // a BETWEEN without its second bound is refused, with the error on that box
            string strAnswer = client.Post("/Orders/Filter", "AMOUNT_op", "BETWEEN", "ORDERS_SB_AMOUNT", "150").Text();
            Assert.StartsWith("DalteRia_Mvc_ProcessAjaxCallResults({\"FieldErrors\":[{\"Key\":\"ORDERS_SB_AMOUNT_Bet\",\"Value\":\"Error: Amount: An answer is required\"}]})", strAnswer);

            // "<>" with a wild card becomes NOT LIKE; OR joins the clauses; an empty "=" is left out
            client.Post("/Orders/Filter", "CUSTNAME_op", "NE", "ORDERS_SB_CUSTNAME", "%e%", "AMOUNT_op", "GT", "ORDERS_SB_AMOUNT", "350",
                "STATUS_op", "EQ", "ORDERS_SB_STATUS", "", "AndOr", "Or");
            string[] arrExpected = { "Ivy Florist", "Dogwood Inn", "Ginkgo Press", "Fir Bakery" };
            Assert.Equal(arrExpected, Regex.Split(Regex.Replace(client.Get("/Orders/GetSBPage?iPageIndex=1&iPageSize=10&strViewName=SBGrid"),
                @"[\s\S]*?<td>\d+</td><td>([^<]*)</td>|[\s\S]+$", "$1|"), @"\|").Where(s => s.Length > 0));
        }

        [Fact]
        public void ValuesTheTypeCannotReadAreRefused()
        {
            HttpClient client = m_site.NewClient();
            Assert.Contains("<span class=\"field-validation-error\" id=\"ORDERS_AMOUNT_validationMessage\">Error: Amount: the value is not valid.</span>",
                client.Post("/Orders/Edit/ORDERS/5", "ORDERS_AMOUNT", "abc", "DalteRiaSaveID", "Save").Text());
            Assert.Contains("value=\"200.50\"", m_site.NewClient().Get("/Orders/Edit/ORDERS/5"));
            // in a search only that box is in error; the required fields left empty ask for nothing
            Assert.Equal("DalteRia_Mvc_ProcessAjaxCallResults({\"FieldErrors\":[{\"Key\":\"ORDERS_AMOUNT\",\"Value\":\"Error: Amount: the value is not valid.\"}]})",
                client.Post("/Orders/DirectSearch/ORDERS/AMOUNT", "AMOUNT_op", "EQ", "ORDERS_AMOUNT", "abc").Text());
        }

        [Fact]
        public void NumberTooLargeForItsFieldIsOneError()
        {
            HttpClient client = m_site.NewClient();
            // the search form opened with the box's value, then posted with it
            client.Get("/Orders/DirectSearch/ORDERS/ORDERNO/?strValue=99999999999999999999");
            Assert.Equal("DalteRia_Mvc_ProcessAjaxCallResults({\"FieldErrors\":[{\"Key\":\"ORDERS_ORDERNO\",\"Value\":\"Error: Order: Invalid value\"}]})",
                client.Post("/Orders/DirectSearch/ORDERS/ORDERNO", "ORDERNO_op", "EQ", "ORDERS_ORDERNO", "99999999999999999999").Text());
        }

        [Fact]
        public void RefusedChangeStopsTheSave()
        {
            // the key of a stored order cannot change: the name posted after it is not saved either
            Assert.Contains("Error: Order: The key cannot change", m_site.NewClient().Post("/Orders/Edit/ORDERS/9", "ORDERS_ORDERNO", "90",
                "ORDERS_CUSTNAME", "Hazel Farms", "DalteRiaSaveID", "Save").Text());
            Assert.Contains("value=\"Hazel Farm\"", m_site.NewClient().Get("/Orders/Edit/ORDERS/9"));
        }

        [Fact]
        public void PagingFollowsTheCurrentLine()
        {
            HttpClient client = m_site.NewClient();
            client.Get("/Orders/Edit/ORDERS/7");
            string strPage = client.Get("/Orders/GetSBPage/ORDERS/7?iPageIndex=-1&iPageSize=5&strViewName=SBGrid");
            Assert.Contains("class=\"DalteRiaLineSelected\"><td onclick=\"DalteRia_Mvc_Navigate('/Orders/Delete/ORDERS/7'", strPage);
            Assert.Contains("<td class='selectedPage'><span>2</span></td>", strPage);
            Assert.DoesNotContain("<td>5</td>", strPage);
        }

        [Fact]
        public void ValidationRulesOfMasksRangesAndSizes()
        {
            string strEdit = m_site.NewClient().Get("/Orders/Edit/ORDERS/1");
            Assert.Contains("{\"FieldName\":\"ORDERS_PHONE\",\"ReplaceValidationMessageContents\":true,\"ValidationMessageId\":\"ORDERS_PHONE_validationMessage\",\"ValidationRules\":[" +
                "{\"ErrorMessage\":\"Phone: The value must be a valid formated string\",\"ValidationParameters\":{\"pattern\":\"(999) 999-9999\"},\"ValidationType\":\"regex\"}," +
                "{\"ErrorMessage\":\"Phone: Size out of range\",\"ValidationParameters\":{\"max\":14},\"ValidationType\":\"length\"}]}", strEdit);
            Assert.Contains("\"ValidationParameters\":{\"min\":\"0\",\"max\":\"100000\"},\"ValidationType\":\"range\"", strEdit);
        }
    }
}
