/*
 * Binds module-3 movement and skill messages to handlers that update client-side entity views.
 * Register adds each handler to NetMessageDispatcher under source and destination 0, so it runs
 * for those messages whatever endpoints they carry. Each handler decodes its message through
 * ProtocolCenter.CreateINetMessage and returns quietly if decoding fails. Most handlers then look
 * up the EntityView by the entity id in the message and pass the message to that view's
 * SkillSyncEntity. The movement and damage handlers do more of the work themselves, including
 * calls into Lua scripts through LuaHelper.INVOKE.
 */
using UnityEngine;
using LuaInterface;


namespace calrivio
{
    public static class EntityMessageProcessor
    {
        public static void Register()
        {
            // The dispatcher appends to its lists, so calling Register twice makes each handler
            // run twice per message.
            NetMessageDispatcher dispatcher = NetMessageDispatcher.Me;
            if (dispatcher == null)
                return;

            dispatcher.Register(0, 0, 3, 225, new NetMessageRecvCallback(on_MSG_ACTION_CLIENT_3D_MOVE_SC));
            dispatcher.Register(0, 0, 3, 248, new NetMessageRecvCallback(on_MSG_ACTION_SEND_SKILL_SC));
            dispatcher.Register(0, 0, 3, 231, new NetMessageRecvCallback(on_MSG_ACTION_SKILL_HIT_INFO_S));
            dispatcher.Register(0, 0, 3, 233, new NetMessageRecvCallback(on_MSG_ACTION_PREPARE_DAMAGE_S));
            dispatcher.Register(0, 0, 3, 259, new NetMessageRecvCallback(on_MSG_ACTION_PREPARE_DAMAGE_EFFECT_S));
            dispatcher.Register(0, 0, 3, 254, new NetMessageRecvCallback(on_MSG_ACTION_PREPARE_CURE_EFFECT_S));
            dispatcher.Register(0, 0, 3, 243, new NetMessageRecvCallback(on_MSG_ACTION_BREAK_SKILL_S));
            dispatcher.Register(0, 0, 3, 16, new NetMessageRecvCallback(on_MSG_ACTION_SKILL_FAILED));
            dispatcher.Register(0, 0, 3, 277, new NetMessageRecvCallback(on_MSG_ACTION_SKILL_FORCE_END));
            dispatcher.Register(0, 0, 3, 305, new NetMessageRecvCallback(on_MSG_ACTION_UPDATE_GLOBAL_SKILL_SAVE_DATA));
        }

        /// <summary>
        /// Empty: the handlers that Register added are not removed here.
        /// </summary>
        public static void Destory()
        {
        }

        /// <summary>
        /// Turns a server move into a path of Vector3 points and applies it to the entity view or,
        /// if there is no view, to a tiny entity.
        /// </summary>
        private static void on_MSG_ACTION_CLIENT_3D_MOVE_SC(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.SMsgAction3DMoveInfo_SC move = null;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref move))
                return;

            // pPath is a flat float array of x, y, z triples. The length is clamped to the array
            // size and to zero, and nPathLen / 3 drops any trailing partial point; for example,
            // nPathLen 7 gives two points built from floats 0 to 5.
            int nPathLen = (int)move.nPathLen;
            if (move.pPath == null)
                nPathLen = 0;
            else if (nPathLen > move.pPath.Length)
                nPathLen = move.pPath.Length;
            if (nPathLen < 0)
                nPathLen = 0;

            int nPointCount = nPathLen / 3;
            Vector3[] pPaths = new Vector3[nPointCount];
            for (int i = 0; i < nPointCount; ++i)
            {
                int n = i * 3;
                pPaths[i] = new Vector3(move.pPath[n], move.pPath[n + 1], move.pPath[n + 2]);
            }

            // With no EntityView, a tiny entity with the same id, if there is one, follows the
            // path and the handler ends.
            EntityView entityView = EntityView.GetEntityView(move.uidEntity);
            if (entityView == null)
            {
                TinyEntityObject tinyEntityObject = TSingleton<EntityManager>.Me.GetTinyEntity(move.uidEntity);
                if (tinyEntityObject != null)
                    tinyEntityObject.FollowPath(2, pPaths);
                return;
            }

            if (entityView.destroyed)
                return;

            // 原地转圈bug修复
            if (pPaths.Length > 1)
            {
                // If the first path point lies behind the entity, within about 11 degrees of its
                // horizontal facing (dot above 0.98), it is replaced by the current position so
                // the entity does not turn back toward it. A zero horizontal vector normalizes to
                // zero and never matches.
                Vector3 forward = entityView.forward;
                Vector3 dir = entityView.position - pPaths[0];
                forward.y = dir.y = 0;
                if (Vector3.Dot(forward.normalized, dir.normalized) > 0.98f)
                {
                    pPaths[0] = entityView.position;
                }
            }

            IEntityViewComponent OwnerComponent = entityView.Owner;
            EntityViewProperty viewProperty = entityView.Property;

            bool isRunExhibit = (0 != viewProperty._SkillAdditionalSpeed); // 是否奔跑技能表现动画

            // 打断残留表现
            if (!viewProperty.UsingSkillMoveAnim && !string.IsNullOrEmpty(viewProperty.ResidualExhibitContextId))
            {
                // The residual exhibit is stopped only when the skill sync entity also holds an
                // id, and that id is then cleared so it is not stopped twice.
                SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(false);
                if (skillSyncEntity != null && !string.IsNullOrEmpty(skillSyncEntity.ResidualExhibitContextId))
                {
                    entityView.StopExhibit(skillSyncEntity.ResidualExhibitContextId);
                    skillSyncEntity.ResidualExhibitContextId = "";
                }
            }

            if (isRunExhibit)
            {
                if (null != entityView.logicEntity)
                {
                    // The before hook runs only for run-skill exhibits and runs before Move; the
                    // after hook below runs only after Move.
                    LuaHelper.INVOKE("EntityMessageUtil.Entity3DMove_before").Call(entityView.logicEntity);
                }
            }

            entityView.Move(2, pPaths, !viewProperty.UsingSkillMoveAnim);

            bool isMain = OwnerComponent.IsMainPlayer;

            // An entity that is not the main player still counts as main for the after hook when
            // any id in _Followers resolves through EntityManager.GetEntity.
            if (!isMain && viewProperty._Followers != null && viewProperty._Followers.Length > 0)
            {
                for (int i = 0; i < viewProperty._Followers.Length; ++i)
                {
                    if (null != TSingleton<EntityManager>.Me.GetEntity(viewProperty._Followers[i]))
                    {
                        isMain = true;
                        break;
                    }
                }
            }

            if (isMain)
            {
                if (null != entityView.logicEntity)
                {
                    LuaHelper.INVOKE("EntityMessageUtil.Entity3DMove_after").Call(entityView.logicEntity, entityView.isHero, pPaths);
                }
            }
        }

        private static void on_MSG_ACTION_SEND_SKILL_SC(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionSendSkill_SC stMsg = null;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            // Looks up the caster through uidOperator in the skill context and hands the whole
            // message to its SkillSyncEntity.
            EntityView entityView = EntityView.GetEntityView(stMsg.context.uidOperator);
            if (entityView == null || entityView.destroyed)
                return;

            SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
            skillSyncEntity.OnServerUseSkill(stMsg);
        }

        private static void on_MSG_ACTION_SKILL_HIT_INFO_S(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionSkillHitInfoS stMsg = new calrivio_net.stMsgActionSkillHitInfoS(); ;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            EntityView entityView = EntityView.GetEntityView(stMsg.uidEntity);
            if (entityView == null || entityView.destroyed)
                return;

            SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
            if (skillSyncEntity == null)
                return;
            // Only the hit context is forwarded, not the whole message.
            skillSyncEntity.OnHandleSkillHitInfo(stMsg.context);
        }

        private static void on_MSG_ACTION_PREPARE_DAMAGE_S(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionPrepareDamageS stMsg = new calrivio_net.stMsgActionPrepareDamageS(); ;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            EntityView entityView = EntityView.GetEntityView(stMsg.uidEntity);
            if (entityView == null || entityView.destroyed)
                return;

            SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
            if (skillSyncEntity == null)
                return;

            skillSyncEntity.OnHandlePrepareDamage(stMsg);
        }

        private static void on_MSG_ACTION_PREPARE_DAMAGE_EFFECT_S(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionPrepareDamageEffectS stMsg = new calrivio_net.stMsgActionPrepareDamageEffectS(); ;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            long playerId = TSingleton<EntityManager>.Me.GetPlayerId();
            // Each of the nCount entries is applied to its target, uidWho. Entries whose target
            // has no view or no logic entity are skipped.
            for(int index = 0; index < stMsg.nCount; ++ index)
            {
                calrivio_net.MsgActionPrepareDamage damage = stMsg.data[index];

                EntityView entityView = EntityView.GetEntityView((long)damage.uidWho);
                if (entityView == null || null == entityView.logicEntity)
                    continue;

                // Feedback runs for every entry that has a view, even when blood text is
                // forbidden.
                SkillSyncEntity.FeedbackOnDamageEffect(entityView, damage);

                SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
                if (damage.bForbidBloodText == false)
                {
                    // Damage numbers appear only for the local player's concerns: damage dealt by
                    // the player, damage taken by the hero, or damage taken by an entity whose
                    // logic or exhibit master is the player.
                    bool show = ((long)damage.src == playerId) || entityView.isHero || (entityView.Property.LogicMaster == playerId) || (entityView.Property.ExhibitMaster == playerId);
                    if (show)
                    {
                        skillSyncEntity.AddBloodItem(damage.resultType, damage.deltaHP, damage.damage_type);
                    }
                }

                // equalHP 0 marks the target as dying through the Lua script, whether or not any
                // text was shown.
                if (damage.equalHP == 0)
                {
                    LuaHelper.INVOKE("EntitySkillSyncUtil.SetEffectDieFlag").Call(entityView.logicEntity);
                }

                // 发送被攻击的事件给我方主角身上的AI等
                if (entityView.isHero)
                {
                    skillSyncEntity.EVENT_CREATURE_INJURED((long)damage.src);
                }
            }
        }

        private static void on_MSG_ACTION_PREPARE_CURE_EFFECT_S(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionPrepareCureEffectS stMsg = new calrivio_net.stMsgActionPrepareCureEffectS(); ;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            long playerId = TSingleton<EntityManager>.Me.GetPlayerId();
            // With player id 0, the whole message is ignored.
            if (playerId == 0)
                return;

            for (int index = 0; index < stMsg.nCount; ++index)
            {
                calrivio_net.MsgActionPrepareDamage damage = stMsg.data[index];

                long uidWho = (long)damage.uidWho;
                // Heal numbers are shown only when the player is the one healed or the one
                // healing, and the damage type given to AddBloodItem is always 0.
                if (uidWho != playerId && (long)damage.src != playerId)
                    continue;

                EntityView entityView = EntityView.GetEntityView(uidWho);
                if (entityView == null || null == entityView.logicEntity)
                    continue;

                SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
                if (skillSyncEntity == null)
                    continue;
                skillSyncEntity.AddBloodItem(damage.resultType, damage.deltaHP, 0);
            }
        }

        /// <summary>
        /// Ignores unknown or destroyed entities and forwards the decoded message to
        /// OnHandleBreakSkill.
        /// </summary>
        private static void on_MSG_ACTION_BREAK_SKILL_S(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionBreakSkillS stMsg = new calrivio_net.stMsgActionBreakSkillS(); ;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            EntityView entityView = EntityView.GetEntityView(stMsg.uidEntity);
            if (entityView == null || entityView.destroyed)
                return;

            SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
            if (skillSyncEntity == null)
                return;
            skillSyncEntity.OnHandleBreakSkill(stMsg);
        }

        /// <summary>
        /// Same pattern as above, forwarding to OnHandleSkillFailed.
        /// </summary>
        private static void on_MSG_ACTION_SKILL_FAILED(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionSkillFailed stMsg = new calrivio_net.stMsgActionSkillFailed();
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            EntityView entityView = EntityView.GetEntityView(stMsg.uidEntity);
            if (entityView == null || entityView.destroyed)
                return;

            SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
            if (skillSyncEntity == null)
                return;
            skillSyncEntity.OnHandleSkillFailed(stMsg);
        }

        /// <summary>
        /// Same pattern, forwarding to OnHandleSkillForceEnd.
        /// </summary>
        private static void on_MSG_ACTION_SKILL_FORCE_END(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionSkillForceEnd stMsg = new calrivio_net.stMsgActionSkillForceEnd(); ;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            EntityView entityView = EntityView.GetEntityView(stMsg.uidEntity);
            if (entityView == null || entityView.destroyed)
                return;

            SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
            if (skillSyncEntity == null)
                return;

            skillSyncEntity.OnHandleSkillForceEnd(stMsg);
        }

        /// <summary>
        /// Same pattern, forwarding to OnHandleUpdateGlobalSkillSaveData.
        /// </summary>
        private static void on_MSG_ACTION_UPDATE_GLOBAL_SKILL_SAVE_DATA(SGameMsgHead head, byte[] buf, int offset)
        {
            calrivio_net.stMsgActionUpdateGlobalSkillSaveData stMsg = new calrivio_net.stMsgActionUpdateGlobalSkillSaveData(); ;
            if (!ProtocolCenter.CreateINetMessage(buf, offset, ref stMsg))
                return;

            EntityView entityView = EntityView.GetEntityView(stMsg.uidEntity);
            if (entityView == null || entityView.destroyed)
                return;

            SkillSyncEntity skillSyncEntity = entityView.GetSkillSyncEntity(true);
            if (skillSyncEntity == null)
                return;

            skillSyncEntity.OnHandleUpdateGlobalSkillSaveData(stMsg);
        }
    }

}
