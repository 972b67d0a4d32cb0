namespace TheBrain.KSNeuronLib
{
    /// <summary>
    /// Values shared by every neuron of the brain.
    /// </summary>
    public static class globals
    {
        /// <summary>
        /// Scales the rate at which neurons fire spontaneously; 0 switches it off.
        /// </summary>
        public static double AutoFireFactor = 1.0;

        /// <summary>
        /// A neuron fires when its potential reaches this value.
        /// </summary>
        public static float GlobalThreshold = 3.0f;
    }
}
