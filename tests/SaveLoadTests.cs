/*
 * Round-trip tests for the settings classes' SaveToXml and LoadFromXml. Save places each saved
 * element under a Settings root. A test can therefore pass either the element itself or its
 * ParentNode, matching the two ways the classes read their XML. Most tests compare chosen values,
 * and one compares every public property by reflection. PredefLzwContrast is also round-tripped
 * through XmlSerializer as its PredefinedProcess base. The last test checks that a missing element
 * raises XmlException unless optional is true.
 */
using System.Xml;
using System.Xml.Serialization;
using DalnoNia.Settings.Filters;

namespace DalnoNia.Settings.Tests
{
    public class SaveLoadTests
    {
        /// <summary>
        /// Saves into a document under a Settings root and returns the saved element; its parent
        /// is the node that holds it.
        /// </summary>
        private static XmlElement Save(Func<XmlDocument, XmlElement> save)
        {
            var xml = new XmlDocument();
            XmlElement root = xml.CreateElement("Settings");
            xml.AppendChild(root);
            // save must create its element with the given document, since AppendChild rejects a
            // node owned by another document; AppendChild returns the appended node, which is cast
            // back to XmlElement.
            return (XmlElement)root.AppendChild(save(xml));
        }

        [Fact]
        public void FiltersLoadedFromTheirSavedElementKeepTheirValues()
        {
            var bw = new ConvertToBw { IsEnabled = true, EnableDithering = true };
            var noise = new NoiseRemoval { IsEnabled = true, NoiseModel = CleanupNoiseModels.CorrelatedNoise, HasLargeCharacters = true };
            var objects = new RemoveObjects { IsEnabled = true, Color = CleanupRemoveObjectsColors.Yellow, Mode = CleanupRemoveObjectsModes.Full };

            // These three read their own element, so Save's result is passed straight in; optional
            // is false, so any value absent from the saved XML throws.
            var bwLoaded = (ConvertToBw)new ConvertToBw().LoadFromXml(Save(bw.SaveToXml), false);
            var noiseLoaded = (NoiseRemoval)new NoiseRemoval().LoadFromXml(Save(noise.SaveToXml), false);
            var objectsLoaded = (RemoveObjects)new RemoveObjects().LoadFromXml(Save(objects.SaveToXml), false);

            Assert.True(bwLoaded.IsEnabled && bwLoaded.EnableDithering);
            Assert.True(noiseLoaded.IsEnabled && noiseLoaded.HasLargeCharacters);
            Assert.Equal(CleanupNoiseModels.CorrelatedNoise, noiseLoaded.NoiseModel);
            Assert.True(objectsLoaded.IsEnabled);
            Assert.Equal((CleanupRemoveObjectsColors.Yellow, CleanupRemoveObjectsModes.Full), (objectsLoaded.Color, objectsLoaded.Mode));
        }

        [Fact]
        public void FiltersLoadedFromTheNodeHoldingTheirElementKeepTheirValues()
        {
            BaseFilter[] filters = [new BlackBorderRemoval { WhiteNoiseGap = 5, CropImage = true },
                new Deshade { MinWidth = 1, MinHeight = 2, MaxSpeckleWidth = 3, MaxSpeckleHeight = 4, HorizontalAdjust = 5, VerticalAdjust = 6, Unit = MeasurementUnits.Metric },
                new Deskew(), new Despeckle(),
                new HorLineRemoval { MinLength = 1, MaxHeight = 2, MaxGap = 3, EdgeCleanFactor = 4, RepairChars = true, RepairMaxWidth = 5, RepairMinHeight = 6, Unit = MeasurementUnits.English },
                new StreakRemoval { MaxWidth = 7, Unit = MeasurementUnits.Metric },
                new VertLineRemoval { MaxWidth = 1, MinHeight = 2, MaxGap = 3, EdgeCleanFactor = 4, RepairChars = true, RepairMaxWidth = 5, RepairMinHeight = 6, Unit = MeasurementUnits.English }];
            foreach (BaseFilter filter in filters)
            {
                filter.IsEnabled = true;
                // A fresh instance of the same runtime type holds only defaults, so any matching
                // value must have come from the XML.
                var loaded = (BaseFilter)Activator.CreateInstance(filter.GetType());
                // The ParentNode is the Settings root, since these filters look up their element
                // beneath the node passed in; LoadFromXml must return the instance itself.
                Assert.Same(loaded, loaded.LoadFromXml(Save(filter.SaveToXml).ParentNode, false));
                foreach (var property in filter.GetType().GetProperties())
                {
                    // The static object.Equals compares boxed values by value, and the message
                    // names the filter and property that differ.
                    Assert.True(Equals(property.GetValue(filter), property.GetValue(loaded)), $"{filter.GetType().Name}.{property.Name}");
                }
            }
        }

        [Fact]
        public void BlankPageRemovalKeepsItsValuesAndLinkedProfileId()
        {
            var blank = new BlankPageRemoval
            {
                IsEnabled = true, CheckBackPagesOnly = true, MaxBlackPercentage = 3, MaxAlphabetLetters = 4,
                MaxTextObjects = 5, MarginTop = 6, MarginLeft = 7, MarginBottom = 8, MarginRight = 9,
                ImageCleanupAdvancedSettingsId = Guid.NewGuid(),
            };

            var loaded = (BlankPageRemoval)new BlankPageRemoval().LoadFromXml(Save(blank.SaveToXml), false);

            Assert.True(loaded.IsEnabled && loaded.CheckBackPagesOnly);
            Assert.Equal([3, 4, 5, 6, 7, 8, 9], [loaded.MaxBlackPercentage, loaded.MaxAlphabetLetters, loaded.MaxTextObjects,
                loaded.MarginTop, loaded.MarginLeft, loaded.MarginBottom, loaded.MarginRight]);
            // The linked profile's id is saved and read back like the plain values above.
            Assert.Equal(blank.ImageCleanupAdvancedSettingsId, loaded.ImageCleanupAdvancedSettingsId);
        }

        [Fact]
        public void ConversionSettingsLoadFromTheNodeHoldingTheirElement()
        {
            var mono = new ConvertMonoSettings { MonoConversionMode = MonoConversionModes.Treshold, ThresholdPerc = 42 };
            var gray = new ConvertGrayScaleSettings();

            var monoLoaded = new ConvertMonoSettings().LoadFromXml(Save(mono.SaveToXml).ParentNode, false);

            Assert.Equal(MonoConversionModes.Treshold, monoLoaded.MonoConversionMode);
            Assert.Equal(42, monoLoaded.ThresholdPerc);
            // gray has no values set, so this checks only that LoadFromXml returns the same
            // instance.
            Assert.Same(gray, gray.LoadFromXml(Save(gray.SaveToXml).ParentNode, false));
        }

        [Fact]
        public void PredefLzwContrastLoadsFromXmlAndSerializesAsAPredefinedProcess()
        {
            var lzw = new PredefLzwContrast { Contrast = 11, MidPoint = 22, CompressionQuality = 33, Depth = 4 };

            var loaded = (PredefLzwContrast)new PredefLzwContrast().LoadFromXml(Save(lzw.SaveToXml).ParentNode, false);

            // The serializer is built for the base type, so IsType below checks that the derived
            // PredefLzwContrast comes back from deserialization.
            var serializer = new XmlSerializer(typeof(PredefinedProcess));
            var text = new StringWriter();
            serializer.Serialize(text, lzw);
            var read = Assert.IsType<PredefLzwContrast>(serializer.Deserialize(new StringReader(text.ToString())));

            foreach (PredefLzwContrast p in new[] { loaded, read })
            {
                Assert.Equal((11, 22, 33, 4), (p.Contrast, p.MidPoint, p.CompressionQuality, p.Depth));
            }
            // The process type read back must identify the LZW contrast process.
            Assert.Equal(PredefinedProcessTypes.LZW_Contrast, read.PredefinedProcessType);
        }

        [Fact]
        public void AMissingElementThrowsUnlessOptional()
        {
            var xml = new XmlDocument();
            xml.LoadXml("<Settings><Deskew><IsEnabled>True</IsEnabled></Deskew></Settings>");
            var vert = new VertLineRemoval { IsEnabled = true };

            // The root holds only a Deskew element, so VertLineRemoval's element is absent:
            // non-optional loading throws, and optional loading resets IsEnabled from true to its
            // default, false.
            Assert.Throws<XmlException>(() => vert.LoadFromXml(xml.DocumentElement, false));
            Assert.False(vert.LoadFromXml(xml.DocumentElement, true).IsEnabled);
            // FirstChild is the Deskew element; passed to ConvertToBw, which reads the element it
            // is given, it lacks a value ConvertToBw requires, so non-optional loading throws.
            Assert.Throws<XmlException>(() => new ConvertToBw().LoadFromXml(xml.DocumentElement.FirstChild, false));
        }
    }
}
