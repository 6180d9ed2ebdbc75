/*
 * Pairs a shown text with an integer value, so combo boxes for rotation and flip modes can display
 * one and return the other; both classes are built the same way.
 */
namespace VideoRotatorAndFlipper
{
    public class RotationModeComboValue
    {
        public RotationModeComboValue(string displayValue, int value)
        {
            DisplayValue = displayValue;
            Value = value;
        }

        public string DisplayValue { get; set; }
        public int Value { get; set; }
    }

    public class FlipModeComboValue
    {
        public FlipModeComboValue(string displayValue, int value)
        {
            DisplayValue = displayValue;
            Value = value;
        }

        public string DisplayValue { get; set; }
        public int Value { get; set; }
    }
}
