<%@ WebService Language="C#" Class="jiancha" %>
