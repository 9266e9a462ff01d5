/*
 * Tests unpacking of name=length:value text by Message: a repeated name gives every value in
 * order, a nested value unpacks again, an absent name gives the default, and malformed text throws
 * FormatException.
 */
using System;
using System.Collections.Generic;
using daldania.Helpers;
using Xunit;

namespace daldania.Tests
{
    public class MessageTests
    {
        [Fact]
        public void UnpacksRepeatedAndNestedAttributes()
        {
            Message message = new Message();
            // The length counts the value's characters: 29 covers FOLDER_ID=1:3MENU_LABEL=3:A=B,
            // so the = inside A=B is read as data, and 0 gives an empty value.
            message.Unpack("MENU_ITEM=29:FOLDER_ID=1:3MENU_LABEL=3:A=BMENU_ITEM=0:SESSION_ID=2:17");
            List<string> items = new List<string>();
            message.GetAttributes("MENU_ITEM", items);

            Assert.Equal(new[] { "FOLDER_ID=1:3MENU_LABEL=3:A=B", "" }, items);
            Message item = new Message();
            item.Unpack(items[0]);
            Assert.Equal("A=B", item.FindAttribute("MENU_LABEL", null));
            Assert.Equal("17", message.FindAttribute("SESSION_ID", "0"));
            Assert.Equal("0", message.FindAttribute("CASING", "0"));
        }

        [Theory]
        [InlineData("NAME")]
        [InlineData("NAME=x:1")]
        [InlineData("NAME=5:abc")]
        public void RefusesTextThatIsNotAPackedMessage(string text)
        {
            Assert.Throws<FormatException>(() => new Message().Unpack(text));
        }
    }
}
