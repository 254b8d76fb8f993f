/*
 * Deserializes the first manifest resource of the IxneLin assembly whose name ends in ".xml" as
 * XHSCMCUS. It then requires more than one distinct Serie and no lowercase letter in any Name.
 */
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using IxneLin;
using Xunit;

namespace Tests.IxneLin
{
    public class CatalogueTests
    {
        // GetMCUS reads the first embedded ".xml" resource as XHSCMCUS; InitializeDic then needs a
        // "<Property>Name" caption for every filter column except Type and Serie.
        [Fact]
        public void EmbeddedCatalogueLoadsWithACaptionForEveryFilter()
        {
            Assembly assembly = typeof(XHSCMCUS).Assembly;
            string name = assembly.GetManifestResourceNames().First(n => n.EndsWith(".xml"));
            XHSCMCUS catalogue = (XHSCMCUS)new XmlSerializer(typeof(XHSCMCUS)).Deserialize(assembly.GetManifestResourceStream(name));

            Assert.True(catalogue.xhscmcuList.Select(m => m.Serie).Distinct().Count() > 1);
            Assert.All(catalogue.xhscmcuList, m => Assert.Equal(m.Name.ToUpper(), m.Name));
            // Name is skipped as well as Type and Serie. A missing or null caption fails with the
            // column's name as the assertion message.
            foreach (PropertyInfo column in typeof(XHSCMCU).GetProperties().Where(p => p.Name != "Name" && p.Name != "Type" && p.Name != "Serie"))
            {
                PropertyInfo caption = typeof(XHSCMCUS).GetProperty(column.Name + "Name");
                Assert.True(caption != null && caption.GetValue(catalogue) != null, column.Name);
            }
        }
    }
}
