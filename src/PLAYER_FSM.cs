/*
 * A table-driven state machine for the player, built like ENEMY_FSM. IDLE goes to WATER_FLOAT on
 * WATER; after that the state alternates between WATER_FLOAT and WATER_JUMP on JUMP_AIR and WATER.
 * IDLE cannot be re-entered, and NONE is never accepted.
 */
using System.Collections.Generic;
using UnityEngine;


#region PLAYER_ENUM_DATA_TYPES
public enum PLAYER_COMMAND
{
    NONE,
    WATER,
    JUMP_AIR
}

public enum PLAYER_STATE
{
    IDLE,
    WATER_FLOAT,
    WATER_JUMP
}
#endregion

#region FINITE_STATE_MECHINE_PIRANHA
public class PLAYER_FSM
{
    private Dictionary<PLAYER_Transition, PLAYER_STATE> transitions;
    public PLAYER_STATE CurrentState { get; private set; }

    public PLAYER_FSM()
    {
        CurrentState = PLAYER_STATE.IDLE;

        transitions = new Dictionary<PLAYER_Transition, PLAYER_STATE>
        {
            { new PLAYER_Transition(PLAYER_STATE.IDLE,PLAYER_COMMAND.WATER),PLAYER_STATE.WATER_FLOAT},
            { new PLAYER_Transition(PLAYER_STATE.WATER_FLOAT,PLAYER_COMMAND.JUMP_AIR),PLAYER_STATE.WATER_JUMP},
            { new PLAYER_Transition(PLAYER_STATE.WATER_JUMP,PLAYER_COMMAND.WATER),PLAYER_STATE.WATER_FLOAT},
        };
    }

    public PLAYER_STATE GetNext(PLAYER_COMMAND command)
    {
        PLAYER_Transition transition = new PLAYER_Transition(CurrentState, command);
        PLAYER_STATE nextState;
        // Unknown pairs, such as JUMP_AIR while IDLE, throw here without touching CurrentState.
        if (!transitions.TryGetValue(transition, out nextState))
            throw new System.Exception("PIRANHA STATE :- " + CurrentState + " PIRANHA COMMAND -> " + command);
        return nextState;
    }

    public PLAYER_STATE MoveNext(PLAYER_COMMAND command)
    {
        // Failures are logged and hidden; compare the returned state with the old one to detect a
        // rejected command.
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

    private class PLAYER_Transition
    {
        // CURRENT _STATE
        private readonly PLAYER_STATE CurrentState;

        // COMMAND_TO_EXECUTION
        private readonly PLAYER_COMMAND Command;

        public PLAYER_Transition(PLAYER_STATE currentState, PLAYER_COMMAND command)
        {
            CurrentState = currentState;
            Command = command;
        }

        public override int GetHashCode()
        {
            // (WATER_FLOAT=1, JUMP_AIR=2) and (WATER_JUMP=2, WATER=1) both hash to 17 + 31 + 62 =
            // 110, so two of the table's keys share a bucket. Only Equals, which compares both
            // fields, keeps them apart.
            return 17 + 31 * CurrentState.GetHashCode() + 31 * Command.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            PLAYER_Transition other = obj as PLAYER_Transition;
            // This returns false for null or any other type, since the as cast yields null.
            return other != null && this.CurrentState == other.CurrentState && this.Command == other.Command;
        }
    }
}
#endregion
