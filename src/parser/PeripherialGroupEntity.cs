/*
 * Mutable holder pairing a component name with a group name, both set by the constructor, plus a
 * ChildStatus flag that stays false until it is assigned through its property.
 */
namespace parser
{
    class PeripherialGroupEntity
    {
        private string componentName;
        private string groupName;
        private bool childStatus;

        public PeripherialGroupEntity(string componentName, string groupName)
        {
            this.componentName = componentName;
            this.groupName = groupName;
        }

        /// <summary>
        /// Both names can be replaced after construction, and nothing checks them for null or empty
        /// values.
        /// </summary>
        public string ComponentName
        {
            get { return componentName; }
            set { componentName = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public bool ChildStatus
        {
            get { return childStatus; }
            set { childStatus = value; }
        }
    }
}
