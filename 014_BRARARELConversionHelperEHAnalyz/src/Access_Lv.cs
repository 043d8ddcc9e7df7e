namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// Attribute ids of the sampler object (class 786) that the sampler page reads by name.
    /// </summary>
    public enum Access_Lv
    {
        SamplingTechnique = 2,
        LastSamplingTime = 5,
        SamplingVolumePersist = 20,
        ManSamplingCommand = 21,
        ManSamplingBottlePos = 22,
        ManSamplingParkPos = 23
    }
}
