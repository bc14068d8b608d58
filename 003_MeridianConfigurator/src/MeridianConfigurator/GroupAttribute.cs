/*
 * Wraps one group attribute's XML element and keeps its Name attribute in step with the products
 * of the owning Category. The name is read from the element once, at construction; renaming writes
 * the element and then rewrites every product of the category that carried the old name.
 */
using System.Xml;

namespace MeridianConfigurator
{
    public class GroupAttribute
    {
        public XmlElement GroupAttributeElement;
        Category Category;
        private string _Name;
        public GroupAttribute(Category category, XmlElement element)
        {
            GroupAttributeElement = element;
            _Name = GroupAttributeElement.GetAttribute("Name");
            Category = category;
        }
        public override string ToString()
        {
            return _Name;
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                if (_Name != value)
                {
                    if (GroupAttributeElement != null) { GroupAttributeElement.SetAttribute("Name", value); }
                    // Products are matched on the old name while _Name still holds it, so the
                    // assignment after this loop must stay last; an empty old name matches
                    // nothing.
                    foreach (var item in Category.GetAllProducst())
                    {
                        if (item.GrouAttribute == this._Name && !string.IsNullOrEmpty(_Name))
                        {
                            item.GrouAttribute = value;
                        }

                    }
                    this._Name = value;
                }

            }
        }

    }
}
