using System;
using DolphinTextEditorMenu.Properties;
using Xunit;

namespace DolphinTextEditorMenu.Tests
{
    public class ProcessTextTests
    {
        static readonly string N = Environment.NewLine;

        [Fact]
        public void UpperCase()
        {
            using (var desktop = new Desktop())
                Assert.Equal("ABC" + N + "DEF", desktop.Run("abc" + N + "def", "CaseUpper"));
        }

        [Fact]
        public void AppendText()
        {
            using (var desktop = new Desktop())
            {
                PromptValues.Default.AppendText = "\";\"";
                Assert.Equal("abc;" + N + "def;", desktop.Run("abc" + N + "def", "AppendText"));
            }
        }
    }
}
