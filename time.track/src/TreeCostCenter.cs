/*
 * Holds a tree entry for a cost center with id, type, name, number, image index and a selection
 * flag, all of which can be changed after construction; only the selection flag is left out of the
 * constructor and starts false.
 */
using System;

namespace time.track {
    public class TreeCostCenter {
        private string id;
        private int type;
        private string name;
        private int imageIndex;
        private string number;
        private bool selected;

        public TreeCostCenter(string id, int type, string name, string number, int imageIndex)
        {
            this.id = id;
            this.type = type;
            this.name = name;
            this.number = number;
            this.imageIndex = imageIndex;
        }

        /// <summary>
        /// DragData returns the instance itself, so a drop target receives this same object and any
        /// later property change shows through it.
        /// </summary>
        public object DragData {
            get { return this; }
        }
        public string Id {
            get { return this.id; }
            set { this.id = value; }
        }
        public int Type {
            get { return this.type; }
            set { this.type = value; }
        }
        public string Name {
            get { return this.name; }
            set { this.name = value; }
        }
        public int ImageIndex {
            get { return this.imageIndex; }
            set { this.imageIndex = value; }
        }
        public string Number {
            get { return this.number; }
            set { this.number = value; }
        }
        public bool Selected {
            get { return this.selected; }
            set { this.selected = value; }
        }

    }
}
