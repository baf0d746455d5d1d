/// <summary>
/// Event -104 sent to a caster entity: its projectile of track TrackID passed through the entity
/// StrikeTargetId.
/// </summary>
public class EntityEffectStrikeEntityEvent : calrivio.IEventArgs
{
	public long TrackID;
	public long StrikeTargetId;
}
