<%@ WebService Language="C#" Class="usersite" %>
