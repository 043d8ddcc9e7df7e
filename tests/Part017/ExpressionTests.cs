using System;
using BRARAREL.GVConverter;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARAREL.Tests.Part017
{
    // Condition expressions reach the converter as attributes; a context menu item's Disabled condition
    // comes back as the expression's JSON.
    public class ExpressionTests
    {
        private static string ConditionJson(string expression)
        {
            string menus = "<GeneratedComplexView><ContextMenus><ContextMenu ID='M'><ContextMenuItem LabelID='Item' Disabled='"
                + expression + "' /></ContextMenu></ContextMenus></GeneratedComplexView>";
            return (string)JObject.Parse(new GVConvertParser().ParseGeneratedComplexViewContextMenu(menus))["menuItems"]["M"][0]["data"]["disabled"];
        }

        [Theory]
        [InlineData("E::A OR E::B AND E::C", "[\"OR\",[\"E\",\"A\"],[\"AND\",[\"E\",\"B\"],[\"E\",\"C\"]]]")]
        [InlineData("(E::A OR E::B) AND E::C", "[\"AND\",[\"OR\",[\"E\",\"A\"],[\"E\",\"B\"]],[\"E\",\"C\"]]")]
        [InlineData("NOT E::A AND E::B", "[\"AND\",[\"NOT\",[\"E\",\"A\"]],[\"E\",\"B\"]]")]
        [InlineData("NOT (E::A AND E::B)", "[\"NOT\",[\"AND\",[\"E\",\"A\"],[\"E\",\"B\"]]]")]
        [InlineData("E::A or V::B or S::OFFLINE", "[\"OR\",[\"E\",\"A\"],[\"V\",\"B\"],[\"S\",\"OFFLINE\"]]")]
        public void Precedence_AndBeforeOr_NotOnOneFactor(string expression, string json)
        {
            Assert.Equal(json, ConditionJson(expression));
        }

        [Theory]
        [InlineData("E::A AND", "'NOT', '(' or VARIABLE expected at 8")]
        [InlineData("(E::A OR E::B", "')' expected at 13")]
        [InlineData("E::A)", "Unexpected token at 4")]
        [InlineData("OFFLINE", "is not in form of <SOURCE>::<NAME>")]
        [InlineData("S::SLEEPING", "unknown system property")]
        [InlineData("W::ACTION_RESULT", "wizard scope cannot be used")]
        public void Errors_AreReportedWithPosition(string expression, string message)
        {
            var error = Assert.ThrowsAny<Exception>(() => ConditionJson(expression));

            Assert.Contains(message, error.Message);
        }
    }
}
