/*
 * Checks branding families. A group family carries a list of child families and keeps its group id
 * and children through a DataContract round trip. A single family has no child list and an empty
 * group id.
 */
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace Belmerex.BaseTypes.Tests
{
    public class FamilyTests
    {
        [Fact]
        public void GroupFamilyHoldsItsFamilies()
        {
            BaseBrandingFamily group = new BaseBrandingFamily(3, true, FamilyGroupName.Epoq, SphereItemType.Group);
            group.GroupFamilies.Add(new BaseBrandingFamily(7, false, "Epoq XW", SphereItemType.Single));

            Assert.True(group.IsGroup);
            Assert.Equal("Epoq", group.GroupId);
            Assert.True(group.IsOldFamily());
            // A child built from a name string, not a group name, reports FamilyGroupName.NONE.
            Assert.Equal(FamilyGroupName.NONE, group.GroupFamilies[0].FamilyGroupName);

            DataContractSerializer serializer = new DataContractSerializer(typeof(BaseBrandingFamily));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, group);
            stream.Position = 0;
            BaseBrandingFamily copy = (BaseBrandingFamily)serializer.ReadObject(stream);
            Assert.Equal("Epoq", copy.GroupId);
            // The child's visibility flag and name must survive serialization along with the
            // parent.
            Assert.False(copy.GroupFamilies[0].IsVisible);
            Assert.Equal("Epoq XW", copy.GroupFamilies[0].FamilyName);
        }

        [Fact]
        public void FamilyThatIsNoGroupHasNoGroupFamilies()
        {
            BaseBrandingFamily single = new BaseBrandingFamily(7, true, FamilyGroupName.Tego, SphereItemType.Single);

            Assert.False(single.IsGroup);
            // A non-group family's GroupFamilies is null, not an empty list.
            Assert.Null(single.GroupFamilies);
            Assert.Equal(string.Empty, single.GroupId);
            Assert.Equal("Tego", single.FamilyName);
        }
    }
}
