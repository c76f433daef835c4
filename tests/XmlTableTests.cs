using System;
using System.Globalization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class XmlTableTests
{
	[Fact]
	public void ReadsTypedTablesFromSpreadsheetXml()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Xml2Table.XmlData data = Xml2Table.LoadXmlFromResources("Sheet");

		Xml2Table.XmlTable<float> floats = Xml2Table.GetTable<float>(data, "Stats");
		Assert.Equal(new[] { "Hero", "Foe" }, floats.rowNames);
		Assert.Equal(new[] { "Level", "Speed" }, floats.columNames);
		Assert.True(floats.HasRow("Foe"));
		Assert.False(floats.HasRow("Boss"));
		Assert.False(floats.HasColumn("Cost"));
		Assert.Equal(1.5f, floats.GetValue("Hero", "Speed"));
		Assert.Equal("2.25", floats.GetValueStr("Foe", "Speed"));

		Xml2Table.XmlTable<string> strings = Xml2Table.GetTable<string>(data, "Stats");
		Assert.Equal("1.5", strings.GetValue("Hero", "Speed"));
		Assert.Equal("", strings.GetValue("Foe", "Level"));

		// Cells that do not parse as int keep the default; the others still load.
		Xml2Table.XmlTable<int> ints = Xml2Table.GetTable<int>(data, "Stats");
		Assert.Equal(3, ints.GetValue("Hero", "Level"));
		Assert.Equal(0, ints.GetValue("Hero", "Speed"));
		Assert.Equal(0, ints.GetValue("Foe", "Level"));

		Assert.ThrowsAny<Exception>(() => Xml2Table.GetTable<int>(data, "Missing"));

		// The sheet's dot decimal mark holds on a device whose culture uses a comma.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Assert.Equal(1.5f, Xml2Table.GetTable<float>(data, "Stats").GetValue("Hero", "Speed"));
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}
}
