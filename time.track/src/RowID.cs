namespace time.track
{
    /// <summary>
    /// A row of the exceptions panel's movements: its number in the panel (the grids' ID), the
    /// database's key of the movement and what the panel changed of it.
    /// </summary>
    public class RowID
    {
        public int id;
        public string key;
        public int state;
        public string date;
        public string time;
        public string type;

        public RowID(int id, string key, int state, string date, string time, string type)
        {
            this.id = id;
            this.key = key;
            this.state = state;
            this.date = date;
            this.time = time;
            this.type = type;
        }
    }
}
