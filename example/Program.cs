using System.Xml;
using DalnoNia.Settings;
using DalnoNia.Settings.Filters;

// Loads every settings class from a file of the shape of example/settings.xml and writes each one
// back with SaveToXml, playing the host program's part for BlankPageRemoval's linked profile.
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <settings.xml>");
    return 1;
}

var input = new XmlDocument();
input.Load(args[0]);
XmlNode root = input.DocumentElement;

// The host's advanced cleanup profiles; an empty id means the default one.
List<CleanupAdvancedSettings> profiles =
[
    new CleanupAdvancedSettings { Id = new Guid("11111111-1111-1111-1111-111111111111"), IsDefault = true },
    new CleanupAdvancedSettings { Id = new Guid("22222222-2222-2222-2222-222222222222") },
];
BlankPageRemoval.GetImageCleanupAdvancedSettings += id => profiles.Find(p => id == Guid.Empty ? p.IsDefault : p.Id == id);

// These read the node that holds their element; the others read their element itself.
BaseFilter[] fromRoot = [new BlackBorderRemoval(), new Deshade(), new Deskew(), new Despeckle(),
    new HorLineRemoval(), new StreakRemoval(), new VertLineRemoval()];
BaseFilter[] fromElement = [new BlankPageRemoval(), new ConvertToBw(), new NoiseRemoval(), new RemoveObjects()];

var output = new XmlDocument();
XmlNode saved = output.AppendChild(output.CreateElement(root.Name));
foreach (BaseFilter filter in fromRoot)
{
    saved.AppendChild(filter.LoadFromXml(root, true).SaveToXml(output));
}
foreach (BaseFilter filter in fromElement)
{
    saved.AppendChild(filter.LoadFromXml(root.SelectSingleNode(filter.GetType().Name), true).SaveToXml(output));
}
saved.AppendChild(new ConvertMonoSettings().LoadFromXml(root, true).SaveToXml(output));
saved.AppendChild(new ConvertGrayScaleSettings().LoadFromXml(root, true).SaveToXml(output));
saved.AppendChild(new PredefLzwContrast().LoadFromXml(root, true).SaveToXml(output));

output.Save(Console.Out);
Console.WriteLine();
return 0;
