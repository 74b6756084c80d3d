' A blank Visual Basic plugin for the host: save it as Plugin0.vb (the host calls the class <file name>.Plugin),
' then Tools > Load plugin adds it to the host, which compiles it and calls its event methods.
Imports ALVIMEX.SDK

Namespace Plugin0
    Public Class Plugin
        Private _appli As New Appli()

        Public Function OnPluginLoad(ByVal iCallParamsBlock As Integer) As Boolean
            Return True
        End Function

        Public Function OnPluginUnload(ByVal iCallParamsBlock As Integer) As Boolean
            Return True
        End Function
    End Class
End Namespace
