namespace calrivio
{
    /// <summary>
    /// One exhibit (a skill's visual effect) played on a body part of an entity view.
    /// </summary>
    public class EntitySkillEffectContext
    {
        public string ContextId = "";
        public int BodyPart;
        public string ResPath = "";
        public long Operator;
        /// <summary>The placeholder object that stands for the effect while it plays.</summary>
        public UnityEngine.GameObject EffectObject;
    }
}
