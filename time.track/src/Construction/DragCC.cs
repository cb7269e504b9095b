using System;
using System.Linq;

namespace time.track.Construction
{
    /// <summary>
    /// GridView row object of the biometric devices
    /// used to added and modify a new register
    /// has been used with the drag and drop functionallity
    /// </summary>
    public class DragCC
    {
        /// <summary>
        /// Id of device selected in the treelistview
        /// </summary>
        string id;

        /// <summary>
        /// Id father node of device selected in the treelistview
        /// </summary>
        string fatherId;

        /// <summary>
        /// Name device selected in the treelistview
        /// </summary>
        string name;

        /// <summary>
        /// Description device selected in the treelistview
        /// </summary>
        string description;

        /// <summary>
        /// Code device selected in the treelistview
        /// </summary>
        string code;

        /// <summary>
        /// Drag and drop Constructor of the class with only one parameter set
        /// </summary>
        /// <param name="name">Name device</param>
        public DragCC(string name)
        {
            // Only the name is set; Id, FatherId, Code and Description stay null until they are
            // assigned.
            this.name = name;
        }

        /// <summary>
        /// Drag and drop Constructor of the class with all the parameters set
        /// </summary>
        /// <param name="id">Id device</param>
        /// <param name="name">Name device</param>
        /// <param name="code">Code device</param>
        /// <param name="description">Description device</param>
        /// <param name="fatherId">Id father node</param>
        public DragCC(string id, string name, string code, string description, string fatherId)
        {
            // Arguments are stored exactly as passed; null or empty values are not checked.
            this.id = id;
            this.name = name;
            this.code = code;
            this.description = description;
            this.fatherId = fatherId;
        }

        /// <summary>
        /// Object data result from the property DragData
        /// </summary>
        public object DragData
        {
            get
            {
                // Always returns null, whatever the object holds.
                return null;
            }
        }

        /// <summary>
        /// Get set id ID
        /// </summary>
        public string Id
        {
            // Returns null when the object was built with the name-only constructor and the id was
            // never set.
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Get set id FatherId
        /// </summary>
        public string FatherId
        {
            get
            {
                return this.fatherId;
            }
            // FatherId is stored with no check that it refers to an existing node.
            set
            {
                this.fatherId = value;
            }
        }

        /// <summary>
        /// Get set name device
        /// </summary>
        public string Name
        {
            // Name is the only field every constructor sets.
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Get set description device
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
            // The description is stored as given, with no trimming or length limit.
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Get set code device
        /// </summary>
        public string Code
        {
            get
            {
                return this.code;
            }
            // The code is kept as text, so any leading zeros are preserved.
            set
            {
                this.code = value;
            }
        }
    }
}
