<%@ Page Language="C#" %>
<%@ Import Namespace="DesiredPortableClassLibrary" %>
<%
    if (Request["name"] != null)
    {
        new DesiredClass().Name = Request["name"];
    }
%><%: new DesiredClass().GetHello() %>
