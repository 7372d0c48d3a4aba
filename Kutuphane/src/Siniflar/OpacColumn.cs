/*
 * Holds a column's name, its order and whether it is checked.
 */
namespace Kutuphane.Siniflar
{
    public class OpacColumn
    {
        public string ColumnName { get; set; }
        public int Order { get; set; }
        public bool Checked { get; set; }
    }
}
