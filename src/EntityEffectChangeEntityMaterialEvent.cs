/// <summary>
/// Event -103 sent to an entity: change its materials as the info says (rim, colours, alpha).
/// </summary>
public class EntityEffectChangeEntityMaterialEvent : calrivio.IEventArgs
{
	public SDEntityMaterialChangeInfo info;
}
