/*
 * Holds a named array of Combo objects, with a size value stored apart from the array.
 */
namespace GARVOVAN
{
    public class Combos
    {
        private string _name;
        private Combo[] _Combos;
        private int _size;
        public Combos()
        {
            // size begins at -1 and is never recomputed from lx here, so it must be kept in step
            // separately.
            _size = -1;
        }

        public Combo[] lx
        {
            get { return _Combos; }
            set { _Combos = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int size
        {
            get { return _size; }
            set { _size = value; }
        }
    }
}
