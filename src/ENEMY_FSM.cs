/*
 * A small table-driven state machine for an enemy: each (current state, command) pair maps to one
 * next state, and MoveNext applies a command by looking that pair up. The table is a one-way chain
 * IDLE → STUGGLE → SWIMING → UNDER_WATER_SWIM, so SWINGING is never entered through it, and every
 * command is rejected once UNDER_WATER_SWIM is reached.
 */
using System.Collections.Generic;

#region ENEMY_ENUM_DATA_TYPES
public enum ENEMY_COMMAND
{
    NONE,
    SWIM,
    ATTACK,
    SWING,
    UNDER_WATER
}

public enum ENEMY_STATE
{
    IDLE,
    SWIMING,
    SWINGING,
    STUGGLE,
    UNDER_WATER_SWIM
}
#endregion

#region FINITE_STATE_MECHINE_ENEMY
public class ENEMY_FSM
{
    private Dictionary<ENEMY_Transition, ENEMY_STATE> transitions;
    public ENEMY_STATE CurrentState { get; private set; }

    public ENEMY_FSM()
    {
        CurrentState = ENEMY_STATE.IDLE;

        transitions = new Dictionary<ENEMY_Transition, ENEMY_STATE>
        {
            { new ENEMY_Transition(ENEMY_STATE.IDLE,ENEMY_COMMAND.ATTACK),ENEMY_STATE.STUGGLE},
            { new ENEMY_Transition(ENEMY_STATE.STUGGLE,ENEMY_COMMAND.SWIM),ENEMY_STATE.SWIMING},
            { new ENEMY_Transition(ENEMY_STATE.SWIMING,ENEMY_COMMAND.UNDER_WATER),ENEMY_STATE.UNDER_WATER_SWIM},
        };
    }

    public ENEMY_STATE GetNext(ENEMY_COMMAND command)
    {
        ENEMY_Transition transition = new ENEMY_Transition(CurrentState, command);
        ENEMY_STATE nextState;
        // Any pair missing from the table throws here, leaving CurrentState unchanged.
        if (!transitions.TryGetValue(transition, out nextState))
            throw new System.Exception("PIRANHA STATE :- " + CurrentState + " PIRANHA COMMAND -> " + command);
        return nextState;
    }

    public ENEMY_STATE MoveNext(ENEMY_COMMAND command)
    {
        // A rejected command is logged and swallowed, so the caller gets the old state back; for
        // example, MoveNext(SWIM) from IDLE returns IDLE.
        try
        {
            CurrentState = GetNext(command);
            UnityEngine.Debug.Log("PIRANHA STATE :- " + CurrentState + " PIRANHA COMMAND -> " + command);
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.Log(" Wrong Command" + command);
        }
        return CurrentState;
    }

    private class ENEMY_Transition
    {
        // CURRENT _STATE
        private readonly ENEMY_STATE CurrentState;

        // COMMAND_TO_EXECUTION
        private readonly ENEMY_COMMAND Command;

        public ENEMY_Transition(ENEMY_STATE currentState, ENEMY_COMMAND command)
        {
            CurrentState = currentState;
            Command = command;
        }

        public override int GetHashCode()
        {
            // Enum hashes are their underlying values, so (IDLE=0, ATTACK=2) hashes to 17 + 0 + 62
            // = 79. Pairs with the same sum collide, such as (SWIMING=1, ATTACK=2) and
            // (SWINGING=2, SWIM=1), which both give 110; Equals tells them apart.
            return 17 + 31 * CurrentState.GetHashCode() + 31 * Command.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            ENEMY_Transition other = obj as ENEMY_Transition;
            return other != null && this.CurrentState == other.CurrentState && this.Command == other.Command;
        }
    }
}
#endregion
