/*
 * Empty component: it declares no fields or methods, so attaching it adds nothing.
 */
using Firebase.Messaging;
using UnityEngine;

public class Push_NOTIFICATION_ONE_SIGNAL : MonoBehaviour
{
}
