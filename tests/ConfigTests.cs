/*
 * Loads the config.xml placed beside the test assembly and checks three things: its root's child
 * elements carry exactly the fifteen expected names in order, the first thirteen values parse as
 * doubles under three cultures, and the last two parse as an IP address and an integer.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Xunit;

namespace gccheck.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ShippedConfigHasEveryNameLoadConfigReadsAndEachValueParses()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"));
            var nodes = xmlDoc.SelectSingleNode("root").ChildNodes.OfType<XmlElement>().ToList();

            // Assert.Equal compares the sequences element by element, so the order is checked too,
            // and the reads of indexes 13 and 14 below rely on it.
            Assert.Equal(new[] { "trackLeft", "trackRight", "trackNear", "trackFar", "HoverStart", "HoverTrigger",
                "HorizontalWave", "VerticalWave", "ActionTime", "ActionStop", "UpScroll", "DownScroll", "confirm", "IP", "PortNum" },
                nodes.Select(n => n.Name));
            foreach (string culture in new[] { "en-US", "de-DE", "fr-FR" })
            {
                // Double.Parse throws on text that the culture's number format rejects, and its
                // result is thrown away, so this loop only checks that each value can be read.
                foreach (XmlElement node in nodes.Take(13)) Double.Parse(node.InnerText, new CultureInfo(culture));
            }
            IPAddress.Parse(nodes[13].InnerText);
            Int32.Parse(nodes[14].InnerText);
        }
    }
}
