// Stand-in for the engine's SuperMap.Data.ParticleInfluence: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class ParticleInfluence
    {
        public bool IsInfluencedByForce { get; set; }
        public Point3D ForceDirection { get; set; }
        public double ForceValue { get; set; }
        public ForceInfluenceMode ForceInfluenceMode { get; set; }
        public bool IsInfluencedByRandomForce { get; set; }
        public double RandomForceRate { get; set; }
        public double RandomForceValue { get; set; }
        public bool IsInfluencedByDeflector { get; set; }
        public Point3D DeflectPlanePoint { get; set; }
        public Point3D DeflectPlaneNormal { get; set; }
        public double DeflectRate { get; set; }
        public bool IsInfluencedByColorGradient { get; set; }
        public double RedAdjust { get; set; }
        public double GreenAdjust { get; set; }
        public double BlueAdjust { get; set; }
        public double AlphaAdjust { get; set; }
        public bool IsInfluencedBySizeChanger { get; set; }
        public double SizeChangePerSecond { get; set; }
        public bool IsInfluencedByRotator { get; set; }
        public double MinRotationAngle { get; set; }
        public double MaxRotationAngle { get; set; }
        public double MinRotationSpeed { get; set; }
        public double MaxRotationSpeed { get; set; }

        public ParticleInfluence Clone() { return (ParticleInfluence)MemberwiseClone(); }
    }
}
