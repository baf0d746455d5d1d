using calrivio_net;

namespace calrivio
{
    /// <summary>
    /// Keeps an entity view's skills in step with the server: the skill messages of module 3 and
    /// the blood text of damage and heals go to the Lua logic of the entity (EntitySkillSyncUtil),
    /// which owns the skills.
    /// </summary>
    public class SkillSyncEntity
    {
        private EntityView m_View;

        public string ResidualExhibitContextId = "";
        public SkillSyncStage CurrentStage;

        public SkillSyncEntity(EntityView view)
        {
            m_View = view;
        }

        public EntityView View
        {
            get { return m_View; }
        }

        private void Notify<T>(string func, T arg)
        {
            if (m_View.logicEntity != null)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil." + func).Call(m_View.logicEntity, arg);
            }
        }

        public void OnServerUseSkill(stMsgActionSendSkill_SC msg) { Notify("OnServerUseSkill", msg); }
        public void OnHandleSkillHitInfo(stSkillContext context) { Notify("OnHandleSkillHitInfo", context); }
        public void OnHandlePrepareDamage(stMsgActionPrepareDamageS msg) { Notify("OnHandlePrepareDamage", msg); }
        public void OnHandleBreakSkill(stMsgActionBreakSkillS msg) { Notify("OnHandleBreakSkill", msg); }
        public void OnHandleSkillFailed(stMsgActionSkillFailed msg) { Notify("OnHandleSkillFailed", msg); }

        /// <summary>A skill ended by force leaves no exhibit behind.</summary>
        public void OnHandleSkillForceEnd(stMsgActionSkillForceEnd msg)
        {
            if (!string.IsNullOrEmpty(ResidualExhibitContextId))
            {
                m_View.StopExhibit(ResidualExhibitContextId);
                ResidualExhibitContextId = "";
            }
            CurrentStage = null;
            Notify("OnHandleSkillForceEnd", msg);
        }

        public void OnHandleUpdateGlobalSkillSaveData(stMsgActionUpdateGlobalSkillSaveData msg) { Notify("OnHandleUpdateGlobalSkillSaveData", msg); }

        /// <summary>Starts the reap stage of the current skill stage.</summary>
        public void StartReapSkillStage()
        {
            if (CurrentStage != null)
            {
                CurrentStage.Reaping = true;
            }
        }

        /// <summary>The hit entity flashes and the hit is handed to its Lua logic.</summary>
        public static void FeedbackOnDamageEffect(EntityView view, MsgActionPrepareDamage damage)
        {
            if (view.logicEntity != null)
            {
                LuaHelper.INVOKE("EntitySkillSyncUtil.FeedbackOnDamageEffect").Call(view.logicEntity, damage);
            }
        }

        /// <summary>
        /// Shows a damage or heal number over the entity; Lua gets {resultType, deltaHP, damageType}.
        /// </summary>
        public void AddBloodItem(int resultType, int deltaHP, int damageType)
        {
            Notify("AddBloodItem", new int[] { resultType, deltaHP, damageType });
        }

        /// <summary>Tells the hero's logic (its AI and others) that src attacked it.</summary>
        public void EVENT_CREATURE_INJURED(long src) { Notify("EVENT_CREATURE_INJURED", src); }
    }
}
